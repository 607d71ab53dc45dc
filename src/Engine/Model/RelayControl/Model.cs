/*
 * Holds five untyped relay-control values behind virtual properties that subclasses can override.
 * Each setter ignores null and any value equal to the current one, so the base setters never clear
 * a value once it is set. Four getters return an empty string for an unset field, and two of them
 * return the value's ToString text. ModeControl returns its field as it is, null included.
 * PropertyChanged is raised only through the protected OnPropertyChanged method.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.RelayControl {
    public class Model : INotifyPropertyChanged {
        protected object physicalState;
        protected object programState;
        protected object modeControl;
        protected object releBlock;
        protected object alarmFilter;

        public virtual object AlarmFilter {
            get {
                if (alarmFilter != null) {
                    return alarmFilter;
                }
                return string.Empty;
            }
            set {
                if (value == null) { return; }
                if (value.Equals(alarmFilter)) { return; }
                alarmFilter = value;
            }
        }

        public virtual object PhysicalState {
            get {
                if (physicalState != null) {
                    return physicalState;
                }
                return string.Empty;
            }
            set {
                if (value == null) { return; }
                if (value.Equals(physicalState)) { return; }
                physicalState = value;
            }
        }

        public virtual object ProgramState {
            get {
                if (programState != null) {
                    // Returns text rather than the stored object, so callers get a string even
                    // when a non-string value was assigned.
                    return programState.ToString();
                }
                return string.Empty;
            }
            set {
                if (value == null) { return; }
                if (value.Equals(programState)) { return; }
                programState = value;
            }
        }

        public virtual object ReleBlock {
            get {
                if (releBlock != null) {
                    return releBlock.ToString();
                }
                return string.Empty;
            }
            set {
                if (value == null) { return; }
                if (value.Equals(releBlock)) { return; }
                releBlock = value;
            }
        }

        public virtual object ModeControl {
            get {
                return modeControl;
            }
            set {
                if (value == null) { return; }
                // Compares the value's text with the stored object, and string equality matches
                // only a stored string. If 5 is stored and 5 is assigned again, "5" is compared
                // with 5, the match fails, and the value is stored again.
                if (value.ToString().Equals(modeControl)) { return; }
                modeControl = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = "") {
            // The null-conditional call does nothing when no handler is subscribed. Omitting the
            // name sends an empty property name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
