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
        readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute) : this(execute, null) { }
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(T parameter) => canExecute == null || canExecute(parameter);
        public void Execute(T parameter) => execute(parameter);
        bool ICommand.CanExecute(object parameter) => CanExecute(Convert(parameter));
        void ICommand.Execute(object parameter) => Execute(Convert(parameter));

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
        public DelegateCommand(Action execute, Func<bool> canExecute) : base(o => execute(), canExecute == null ? null : new Func<object, bool>(o => canExecute())) { }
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
