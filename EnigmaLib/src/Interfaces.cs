/*
 * Contracts that the UI drives: the machine, its plugboard and its rotors. Each contract has
 * events that fire when its state changes, so views can refresh.
 */
using System;

namespace EnigmaLib {
    /// <summary>
    /// Positions are 1-based slot numbers, matching EnigmaMachine.
    /// </summary>
    public interface IUiEnigmaMachine {
        IUiPlugboard Plugboard { get; }

        bool AutoAdvance { get; set; }

        int GetRotorCount();
        void SetRotorCount(int count);

        void SetReflector(Reflector reflector);
        void RemoveReflector();

        Rotor GetRotor(int position);
        int GetPosition(Rotor rotor);
        void SetRotor(int position, Rotor rotor);
        void RemoveRotor(Rotor rotor);
        
        char Encrypt(char c);
        void Reverse();

        void Reset();

        event RotorChangedEventHandler RotorAdded;
        event RotorChangedEventHandler RotorRemoved;
        event ReflectorChangedEventHandler ReflectorAdded;
        event ReflectorChangedEventHandler ReflectorRemoved;

        event EventHandler AutoAdvanceChanged;
        event EventHandler RotorCountChanged;
    }

    /// <summary>
    /// Plugs are set and removed as pairs of letters.
    /// </summary>
    public interface IUiPlugboard {
        int Count { get; }

        string[] GetPlugs();

        void RemovePlugs(char plug1, char plug2);

        void SetPlugs(char plug1, char plug2);

        void ClearAllPlugs();

        event PlugsChangedEventHandler PlugsAdded;
        event PlugsChangedEventHandler PlugsRemoved;
    }

    /// <summary>
    /// Declared with no access modifier, so the interface is internal to this assembly.
    /// </summary>
    interface IUiRotor {
        int Position { get; }
        int StartPosition { get; }

        void SetStartPosition(int position);

        void Reset();
        void Clear();

        char GetVisibleLetter();

        /// <summary>
        /// In Rotor these calls also move the start position, so Reset returns to the new spot.
        /// </summary>
        void ManualAdvance();
        void ManualReverse();

        string Name { get; set; }

        void SetRing(char ringSetting);

        event EventHandler PositionChanged;
        event EventHandler RingSettingsChanged;
        event EventHandler StartPositionChanged;
    }
}
