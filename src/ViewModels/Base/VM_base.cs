using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace OS_LandaTor_Dalteto.ViewModels
{
    /// <summary>
    /// Base of every view model: property change notification and commands guarded by a flag.
    /// </summary>
    public class VM_base : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };

        public void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Runs the action unless the flag is already set; the flag is true while it runs.
        /// </summary>
        protected async Task RunCommandAsync(Expression<Func<bool>> updatingFlag, Func<Task> action)
        {
            var property = (PropertyInfo)((MemberExpression)updatingFlag.Body).Member;
            var target = Expression.Lambda(((MemberExpression)updatingFlag.Body).Expression).Compile().DynamicInvoke();

            if ((bool)property.GetValue(target))
                return;

            property.SetValue(target, true);
            try
            {
                await action();
            }
            finally
            {
                property.SetValue(target, false);
            }
        }
    }
}
