namespace ElleLix.Visualization.Controls.Example
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// A command that runs an action with its parameter.
    /// </summary>
    public class ExampleCommand : ICommand
    {
        /// <summary>
        /// The action the command runs.
        /// </summary>
        private readonly Action<object> execute;

        /// <summary>
        /// Initializes a new instance of the ExampleCommand class.
        /// </summary>
        /// <param name="execute">The action the command runs.</param>
        public ExampleCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Never raised: the command can always run.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Tells that the command can run.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Always true.</returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Runs the action.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Execute(object parameter)
        {
            this.execute(parameter);
        }
    }
}
