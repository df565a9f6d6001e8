using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using Common.Tools.Commands;
using Common.Tools.Controllers;
using Common.Contracts;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Common.Contracts.DataContracts;


namespace Common.Tools.ViewModels
{
    [DataContract]
    public class WorkViewModel : ViewModelBase
    {
        private ObservableCollection<WorkViewModel> _childs = new ObservableCollection<WorkViewModel>();
        public ControllerBase _baseController;
        public IApplicationWrapper Wrapper; 



        /// <summary>
        /// Parent model
        /// </summary>
        public WorkViewModel Parent { get; set; }
        /// <summary>
        /// Collection of the child view models 
        /// </summary>
        public ObservableCollection<WorkViewModel> Childs
        {
            get { return _childs; }
            set
            {
                _childs.CollectionChanged -= ChildsCollectionChanged;
                _childs = value;
                _childs.CollectionChanged += ChildsCollectionChanged;
            }
        }

        /// <summary>
        /// Indicates of data have been changed 
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                // True if this model or any child reports a change; each child's getter recurses,
                // so the whole subtree is checked.
                return Childs.Select(a => a.IsChanged).ToList().Aggregate(base.IsChanged, (current, b) => b || current);

            }
            set
            {
                // Setting true marks only this model, while setting false also clears the whole
                // subtree through the children's setters.
                base.IsChanged = value;
                if (!value)
                {
                    foreach (WorkViewModel child in this.Childs)
                    {
                        child.IsChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Command for save 
        /// </summary>
        public ViewModelCommand SaveCommand { get; set; }
        /// <summary>
        /// Command for cancel current chasges
        /// </summary>
        public DelegateCommand CancelCommand { get; set; }

        public WorkViewModel(IApplicationWrapper wrapper) : base(wrapper)
        {
            // This constructor sets up no controller, SaveCommand or CollectionChanged handler, so
            // PreSave and Initialize need the other constructor.
            CancelCommand = new DelegateCommand(Cancel);
        }
        

        public WorkViewModel(ControllerBase controller, IApplicationWrapper wrapper) : base(wrapper)
        {
            Wrapper = wrapper;
            _baseController = controller;
            // The controller keeps the first view model attached to it; later ones do not replace
            // it.
            if (_baseController.ViewModel == null)
                _baseController.ViewModel = this;
            RegCommands();
            // Subscribed after construction, so items already in Childs at this point get no
            // Parent from the handler.
            Childs.CollectionChanged += ChildsCollectionChanged;
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The check skips IsChanged itself, so clearing the flag does not mark the model as
            // changed again.
            if (propertyName != "IsChanged")
                IsChanged = true;
        }

        public override bool Validate()
        {
            foreach (WorkViewModel child in Childs)
            {
                // Stops at the first invalid child; the base model and later children are not
                // checked then.
                if (child != null && child.Validate() == false)
                    return false;
            }
            return base.Validate();
        }



        /// <summary>
        /// Registration of the commands
        /// </summary>
        protected virtual void RegCommands()
        {
            SaveCommand = new ViewModelCommand(PreSave, PreSaveCanExecute);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Confirmation of the close window if data have been changed 
        /// </summary>
        public void ConfirmationClose()
        {
            if (IsChanged)
            {
                // Yes saves and closes once the save succeeds; No closes without saving; Cancel
                // keeps the window open.
                MessageBoxResult dialogResult = MessageBox.Show("ConfirmationClose", "Common_MS_Question", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (dialogResult)
                {
                    case (MessageBoxResult.Cancel) : 
                        return;
                    case MessageBoxResult.Yes : 
                        PreSave();
                        if (!IsChanged)
                            AppWrapper.CloseWindow(this);
                        break;
                    case (MessageBoxResult.No) : 
                        AppWrapper.CloseWindow(this);
                        break;
                }
            }
            else
                AppWrapper.CloseWindow(this);
        }
        /// <summary>
        /// Cancel current changes 
        /// </summary>
        protected virtual void Cancel()
        {
            IsChanged = false;
        }

        /// <summary>
        /// Validate and save data 
        /// </summary>
        protected virtual void PreSave()
        {
            if (Validate())
            {

                // Dto writing is skipped when nothing changed, but the controller save still runs.
                if (IsChanged)
                    WriteDataToDto();
                _baseController.Save();
                // Cleared only after Save returns, so an exception in Save leaves the edits marked
                // as unsaved.
                IsChanged = false;
            }
        }

        /// <summary>
        /// Check possibility to run save 
        /// </summary>
        /// <returns></returns>
        protected virtual bool PreSaveCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Subsribing on child collection changes 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ChildsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, replace or reset of children counts as an unsaved change.
            IsChanged = true;
            // Cast throws if a new item is not a WorkViewModel.
            if (e.NewItems != null)
                if (e.NewItems.Cast<WorkViewModel>().Any())
                    foreach (var item in e.NewItems.Cast<WorkViewModel>())
                    {
                        item.Parent = this;
                    }
        }
        /// <summary>
        /// Method is used for start of uploading data 
        /// </summary>
        public virtual void Initialize()
        {
            _baseController.GetDataFromService();
            // Loading data raises property changes that set IsChanged, so the flag is cleared
            // after the load.
            IsChanged = false;
        }

        /// <summary>
        /// Mathod is used to load data to workview model 
        /// </summary>
        public virtual void GetDataFromDto()
        {
            foreach (WorkViewModel child in _childs)
            {
                child.GetDataFromDto();
            }
        }

        /// <summary>
        /// Mathod is used to write and send data whitch were changed previously 
        /// </summary>
        public virtual void WriteDataToDto()
        {
            foreach (WorkViewModel child in Childs)
            {
                // Only changed children write, which limits the Dto update to edited parts.
                if (child != null && child.IsChanged)
                    child.WriteDataToDto();
            }
        }
    }
}
