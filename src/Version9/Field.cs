using System;
using System.ComponentModel;

namespace NetFlowGenerator.Version9 {
    /// <summary>
    /// Subclasses supply DisplayString, and selection changes are reported through PropertyChanged.
    /// </summary>
    [Serializable]
    public abstract class Field : INotifyPropertyChanged {

        /// <summary>
        /// FieldType is copied from the definition once here and doesn't change if FieldDefinition
        /// is replaced later.
        /// </summary>
        public Field(FieldDefinition definition, ushort fieldLength) {
            m_fdDefinition = definition;
            m_iFieldLength = fieldLength;
            m_iFieldType = m_fdDefinition.Type;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Not serialized, so this is null after deserialization and Name throws until
        /// FieldDefinition is assigned again.
        /// </summary>
        [NonSerialized]
        private FieldDefinition m_fdDefinition;
        public FieldDefinition FieldDefinition {
            get {
                return m_fdDefinition;
            }
            set {
                m_fdDefinition = value;
            }
        }

        private ushort m_iFieldType;
        public ushort FieldType {
            get {
                return m_iFieldType;
            }
        }

        private ushort m_iFieldLength;
        public ushort FieldLength {
            get {
                return m_iFieldLength;
            }
            set {
                m_iFieldLength = value;
            }
        }

        public string Name {
            get {
                return m_fdDefinition.Name;
            }
        }

        private bool m_bSelected;
        public bool Selected {
            get {
                return m_bSelected;
            }
            set {
                // Notify only on a real change, so assigning the same value raises no event.
                if (m_bSelected != value) {
                    m_bSelected = value;

                    NotifyPropertyChanged("Selected");
                }
            }
        }

        private void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                try {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                } catch (System.InvalidOperationException) {
                    // No need to respond, can happen after application close.
                }
            }
        }

        public abstract string DisplayString {
            get;
        }

    }

}
