/*
 * Base for WPF view models that raises property-change notifications and, after each one, makes
 * every registered DelegateCommand re-raise its CanExecuteChanged. Validation goes through a
 * PropertyValidator built over this instance. Validate stores the errors it finds and notifies
 * each failing property, so bound views query the indexer again. UI work is sent to the dispatcher
 * captured at construction.
 */
using Common.Contracts;
using Common.Contracts.DataContracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Common.Tools.ViewModels
{
    [DataContract]
    public abstract class ViewModelBase : IDataErrorInfo, INotifyPropertyChanged, IDisposable
    {
        protected Dispatcher dispatcher;
        public IApplicationWrapper AppWrapper { get; set; }

        PropertyValidator validator;

        /// <summary>
        /// Commands to recheck after every property change; a command registered twice is raised
        /// twice.
        /// </summary>
        List<DelegateCommand> _recheckList = new List<DelegateCommand>();

        protected void RegisterCommands(params DelegateCommand[] commands)
        {
            _recheckList.AddRange(commands);
        }

        protected ViewModelBase(IApplicationWrapper appWrapper)
        {
            // Without an Application, the constructing thread's dispatcher is used, so construct
            // on the UI thread.
            dispatcher = Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher;
            AppWrapper = appWrapper;
            validator = new PropertyValidator(this);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            // Runs even when no handlers are attached.
            _recheckList.ForEach(c => c.RaiseCanExecuteChanged());
        }
        #endregion

        public virtual void OnPropertyChanged<T>(Expression<Func<T>> expr)
        {
            // Only a member access such as () => Name works; any other body leaves body null and
            // the next line throws.
            var body = expr.Body as MemberExpression;
            OnPropertyChanged(body.Member.Name);
        }
        #region IDisposable Members

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }
        #endregion

        protected void ExecuteInUIThread(Action action, bool sync = false)
        {
            // On the dispatcher thread the action runs inline, whatever sync says; otherwise
            // BeginInvoke returns before it runs.
            if (dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                if (sync)
                    dispatcher.Invoke(action);
                else
                    dispatcher.BeginInvoke(action);
            }
            else
                action();
        }

        protected T ExecuteInUIThread<T>(Func<T> function)
        {
            if (dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
                return dispatcher.Invoke<T>(function);
            else
                return function();
        }
        List<ErrorInfo> errors = new List<ErrorInfo>();

        #region IDataErrorInfo Members
        /// <summary>
        /// Validates the property on each call instead of reading the stored errors, so it can
        /// disagree with ErrorMessages until Validate runs again.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                var error = validator.CheckProperty(columnName);
                return error == null ? String.Empty : error.Message;
            }
        }

        public List<string> ErrorMessages
        {
            get
            {
                return errors.Select(a => a.Message).ToList();
            }
        }

        public string Error
        {
            get { return String.Empty; }
        }
        #endregion

        public virtual bool Validate()
        {
            // Replaces the stored list; properties that became valid get no notification here, and
            // a property with two errors is notified twice.
            errors = validator.Validate();
            foreach (var error in errors)
            {
                OnPropertyChanged(error.PropertyName);
            }

            return errors.Count == 0;
        }

        bool _isChanged;
        public virtual bool IsChanged
        {
            get
            {
                return _isChanged;
            }
            set
            {
                // Skips notification and command rechecks when the value is unchanged.
                if (_isChanged != value)
                {
                    _isChanged = value;
                    OnPropertyChanged("IsChanged");
                }
            }
        }
    }
}
