// Stand-in for DevExpress.Mvvm (DelegateCommand, DelegateCommand<T>, BindableBase).
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>A command that runs a delegate.</summary>
    public class DelegateCommand<T> : ICommand
    {
        readonly Action<T> execute;

        public DelegateCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// Always true in this stub; DevExpress's DelegateCommand can also take a canExecute
        /// delegate.
        /// </summary>
        bool ICommand.CanExecute(object parameter) => true;
        void ICommand.Execute(object parameter) => execute(Convert(parameter));

        static T Convert(object parameter)
        {
            if (parameter == null) return default(T);
            if (parameter is T t) return t;
            return (T)System.Convert.ChangeType(parameter, typeof(T));
        }
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute) : base(o => execute()) { }
    }

    /// <summary>A base for objects that tell their bindings of changes.</summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            foreach (var name in propertyNames) PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
