/*
 * Base for the chart style types: subclasses call OnPropertyChanged with a property name, and
 * subscribers receive this object as sender. With no subscribers the call does nothing.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    [Serializable]
    public abstract class PropertyChangeTrackingObject : INotifyPropertyChanged
    {
        /// <summary>
        /// 추가적으로 Propery변경 테스트
        /// 2022-09-14
        /// Serializable,INotifyPropertyChanged,PropertyChangedEventHandler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
