/*
 * Contract a user interface uses to drive the historical machine: model switches, part lookup by
 * key, slot and reflector setters, plugboard, encryption and change events. HistoricalEnigma
 * implements it by checking model rules and forwarding the rest to an EnigmaLib engine.
 */
using EnigmaLib;
using System;

namespace HistoricalEnigma
{
    public interface IUiHistoricalEnigma
    {
        void ChangeStateToM3Army();
        void ChangeStateToM3Navy();
        void ChangeStateToM4();
        bool Slot4IsVisible();
        /// <summary>
        /// GetRotor is overloaded: by key it returns a part to fit, by position it returns the
        /// rotor fitted in that slot.
        /// </summary>
        Rotor GetRotor(HistoricalRotors rotor);
        Reflector GetReflector(HistoricalReflectors reflector);
        void SetRotorInSlot1(Rotor rotor);
        void SetRotorInSlot2(Rotor rotor);
        void SetRotorInSlot3(Rotor rotor);
        void SetRotorInSlot4(ThinRotor rotor);
        void SetReflector(Reflector reflector);
        int PlugPairCount { get; }
        string[] GetPlugs();
        void SetPlugs(char plug1, char plug2);
        void RemovePlugs(char plug1, char plug2);
        bool AutoAdvance { get; set; }
        char Encrypt(char c);
        int GetPosition(Rotor rotor);
        Rotor GetRotor(int position);
        int GetRotorCount();
        void RemoveRotor(Rotor rotor);
        void Reset();
        void Reverse();
        void RemoveReflector();
        event RotorChangedEventHandler RotorAdded;
        event RotorChangedEventHandler RotorRemoved;
        event ReflectorChangedEventHandler ReflectorAdded;
        event ReflectorChangedEventHandler ReflectorRemoved;
        event EventHandler AutoAdvanceChanged;
        event EventHandler RotorCountChanged;
        event PlugsChangedEventHandler PlugsAdded;
        event PlugsChangedEventHandler PlugsRemoved;
        event EventHandler StateChanged;
    }
}
