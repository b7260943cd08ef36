// Stand-in for the SimpleMvvmToolkit package: only the members this program calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SimpleMvvmToolkit
{
    /// <summary>
    /// Base of the program's view models: raises PropertyChanged for a property named by a
    /// lambda, e.g. NotifyPropertyChanged(p => p.Sence).
    /// </summary>
    public abstract class ViewModelBase<TViewModel> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(Expression<Func<TViewModel, object>> property)
        {
            Expression body = property.Body;
            // A value-type property arrives boxed, as Convert(p.Prop).
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            var member = body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property.", nameof(property));
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member.Member.Name));
        }
    }
}
