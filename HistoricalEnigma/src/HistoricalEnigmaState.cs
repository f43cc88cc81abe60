/*
 * Describes each machine model as a rule set that HistoricalEnigma's setState reads: which rotor
 * and reflector keys are allowed, how many rotor slots the engine gets and whether slot 4 is
 * shown. The base class gives three slots, no slot 4 and reflectors B and C; subclasses must list
 * their rotors and may override the rest.
 */
using System.Collections.Generic;

namespace HistoricalEnigma
{
    public abstract class HistoricalEnigmaState
    {
        /// <summary>
        /// Each call builds a new list, so a caller can change the result without affecting later
        /// calls.
        /// </summary>
        public abstract List<HistoricalRotors> AvailRotors();
        public virtual int GetQtyRotors()
        {
            return 3;
        }
        public virtual bool Slot4IsVisible()
        {
            return false;
        }
        public virtual List<HistoricalReflectors> AvailReflectors()
        {
            var rVal = new List<HistoricalReflectors>();
            rVal.Add(HistoricalReflectors.B);
            rVal.Add(HistoricalReflectors.C);
            return rVal;
        }
    }
    public class M3Army : HistoricalEnigmaState
    {
        public override List<HistoricalRotors> AvailRotors()
        {
            var rVal = new List<HistoricalRotors>();
            rVal.Add(HistoricalRotors.I);
            rVal.Add(HistoricalRotors.II);
            rVal.Add(HistoricalRotors.III);
            rVal.Add(HistoricalRotors.IV);
            rVal.Add(HistoricalRotors.V);
            return rVal;
        }
    }
    public class M3Navy : HistoricalEnigmaState
    {
        public override List<HistoricalRotors> AvailRotors()
        {
            var rVal = new List<HistoricalRotors>();
            rVal.Add(HistoricalRotors.I);
            rVal.Add(HistoricalRotors.II);
            rVal.Add(HistoricalRotors.III);
            rVal.Add(HistoricalRotors.IV);
            rVal.Add(HistoricalRotors.V);
            rVal.Add(HistoricalRotors.VI);
            rVal.Add(HistoricalRotors.VII);
            rVal.Add(HistoricalRotors.VIII);
            return rVal;
        }
    }
    /// <summary>
    /// The only model with four slots and a visible slot 4; its reflector list replaces rather than
    /// extends B and C, so switching here removes those from the machine.
    /// </summary>
    public class M4 : HistoricalEnigmaState
    {
        public override int GetQtyRotors()
        {
            return 4;
        }
        public override bool Slot4IsVisible()
        {
            return true;
        }
        public override List<HistoricalRotors> AvailRotors()
        {
            var rVal = new List<HistoricalRotors>();
            rVal.Add(HistoricalRotors.I);
            rVal.Add(HistoricalRotors.II);
            rVal.Add(HistoricalRotors.III);
            rVal.Add(HistoricalRotors.IV);
            rVal.Add(HistoricalRotors.V);
            rVal.Add(HistoricalRotors.VI);
            rVal.Add(HistoricalRotors.VII);
            rVal.Add(HistoricalRotors.VIII);
            rVal.Add(HistoricalRotors.Beta);
            rVal.Add(HistoricalRotors.Gamma);
            return rVal;
        }
        public override List<HistoricalReflectors> AvailReflectors()
        {
            var rVal = new List<HistoricalReflectors>();
            rVal.Add(HistoricalReflectors.BThin);
            rVal.Add(HistoricalReflectors.CThin);
            return rVal;
        }
    }
}
