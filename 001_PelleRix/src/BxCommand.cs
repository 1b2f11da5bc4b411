using Prism.Commands;
using System;
using System.Linq.Expressions;

namespace PelleRix
{
    /// <summary>
    /// A Prism command that drops calls arriving within 300 ms of the previous run, so a double tap
    /// on a button runs only once.
    /// </summary>
    public class BxCommand : DelegateCommandBase
    {
        Action executeMethod;
        Func<bool> canExecuteMethod;
        ITimeService timeService;

        /// <summary>
        /// The start time is set on construction, so a tap within 300 ms of creating the command is
        /// also ignored.
        /// </summary>
        public BxCommand(ITimeService timeService, Action executeMethod)
            : this(executeMethod, () => true)
        {
            this.timeService = timeService;
            this.timeService.SetStartTime();
        }

        public BxCommand(ITimeService timeService, Action executeMethod, Func<bool> canExecuteMethod)
            : this(executeMethod, canExecuteMethod)
        {
            this.timeService = timeService;
            this.timeService.SetStartTime();
        }

        /// <summary>
        /// This constructor leaves timeService null, so a command built only through it runs
        /// without the double-tap window.
        /// </summary>
        public BxCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            if (executeMethod is null || canExecuteMethod is null)
            {
                throw new ArgumentNullException(nameof(executeMethod), "Neither the executeMethod nor the canExecuteMethod delegates can be null.");
            }
            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        public void Execute()
        {
            // Prevent buttons from getting double-clicked
            if ((timeService != null && timeService.GetTimeDifference().TotalMilliseconds < 300) || !CanExecute())
            {
                // The time mark is only reset after a successful run. Blocked taps do not push the
                // window further out.
                return;
            }

            // The window starts after executeMethod returns, so the 300 ms are measured from the
            // end of a long-running action.
            this.executeMethod.Invoke();
            this.timeService?.SetStartTime();
        }

        /// <summary>
        /// Determines if the command can be executed by executing the canExecuteMethod delegate
        /// </summary>
        /// <returns>Value indicating whether the command can be executed</returns>
        public bool CanExecute()
        {
            return this.canExecuteMethod.Invoke();
        }

        /// <summary>
        /// Handles execution of the command by delegating to the Execute() method
        /// </summary>
        /// <param name="parameter">parameter passed in by WPF</param>
        protected override void Execute(object parameter)
        {
            this.Execute();
        }

        /// <summary>
        /// Determines if the command can be executed
        /// </summary>
        /// <param name="parameter">parameter passed in by WPF</param>
        /// <returns>Value indicating whether the command can be executed</returns>
        protected override bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        /// <summary>
        /// Observes a property that implements INotifyPropertyChanged, and automatically calls DelegateCommandBase.RaiseCanExecuteChanged on property change.
        /// </summary>
        /// <typeparam name="T">The object type containing the property specified in the expression.</typeparam>
        /// <param name="propertyExpression">The property expression. Example: ObservesProperty(() => PropertyName).</param>
        /// <returns>Returns the current instance of DelegateCommand</returns>
        public BxCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            this.ObservesPropertyInternal(propertyExpression);
            return this;
        }

        /// <summary>
        /// Observes a property that is used to determine if this command can execute, and if it implements INotifyPropertyChanged it will automatically call DelegateCommandBase.RaiseCanExecuteChanged on property change.
        /// </summary>
        /// <param name="canExecuteExpression">The property expression. Example: ObservesCanExecute(() => PropertyName).</param>
        /// <returns>Returns the current instance of DelegateCommand</returns>
        public BxCommand ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            // Replaces the delegate given in the constructor, and property changes in the
            // expression then raise CanExecuteChanged.
            this.canExecuteMethod = canExecuteExpression.Compile();

            this.ObservesPropertyInternal(canExecuteExpression);
            return this;
        }


    }
}
