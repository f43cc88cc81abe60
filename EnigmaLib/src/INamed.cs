/*
 * Gives a component a readable and settable Name.
 */
namespace EnigmaLib {
    public interface INamed {
        string Name { get; set; }
    }
}
