/*
 * Keys naming the rotors, reflectors and machine models that the historical wrapper offers.
 */
namespace HistoricalEnigma
{
    public enum HistoricalRotors
    {
        I, II, III, IV, V, VI, VII, VIII, Beta, Gamma
    }
    public enum HistoricalReflectors
    {
        A, B, C, BThin, CThin
    }
    public enum HistoricalEnigmaStates
    {
        M3Army, M3Navy, M4
    }
}
