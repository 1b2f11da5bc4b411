// Stand-in for Prism.Core's commands: DelegateCommandBase (ICommand with the abstract
// Execute/CanExecute(object) that BxCommand overrides and ObservesPropertyInternal),
// DelegateCommand and DelegateCommand<T>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        protected abstract void Execute(object parameter);

        protected abstract bool CanExecute(object parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Raises CanExecuteChanged when a property on the path of the expression changes, for
        /// example () => Order.Status: Order on the captured owner, Status on that Order (the
        /// objects on the path when this is called).
        /// </summary>
        protected internal void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            var members = new Stack<MemberExpression>();
            var expression = propertyExpression.Body;
            for (; expression is MemberExpression member; expression = member.Expression)
                members.Push(member);
            object owner = (expression as ConstantExpression)?.Value;
            foreach (var member in members)
            {
                if (owner is INotifyPropertyChanged notifier)
                {
                    var name = member.Member.Name;
                    notifier.PropertyChanged += (sender, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) RaiseCanExecuteChanged();
                    };
                }
                if (owner == null) break;
                owner = member.Member is FieldInfo field ? field.GetValue(owner) : ((PropertyInfo)member.Member).GetValue(owner);
            }
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        readonly Action executeMethod;
        readonly Func<bool> canExecuteMethod;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true) { }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        protected override void Execute(object parameter) => executeMethod();

        protected override bool CanExecute(object parameter) => canExecuteMethod();
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        readonly Action<T> executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
        }

        protected override void Execute(object parameter) => executeMethod((T)parameter);

        protected override bool CanExecute(object parameter) => true;
    }
}
