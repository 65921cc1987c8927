using System;
using System.Windows.Input;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Command of the tray icon. The parameter tells the clicks apart: "double" (a double click)
    /// brings the program window back; "left" (a single click) does nothing.
    /// </summary>
    public class TrayMessageCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            MainWindow main = PROJECTDEFINE.ClientMain as MainWindow;
            if (main != null && parameter as string == "double")
                main.Task_ShowProgram_Click();
        }
    }
}
