/*
 * A rotor that ignores the machine's automatic stepping and reversing; manual stepping inherited
 * from Rotor still moves it.
 */
namespace EnigmaLib {
    public class ThinRotor : Rotor {
        public ThinRotor(StaticRotor rotor)
            : base(rotor) {
        }
        public ThinRotor(string wiringSchema, params char[] notches)
            : base(wiringSchema, notches) {
        }

        public override void AutoAdvance() { }
        public override void AutoReverse() { }
    }
}
