/*
 * Base controller that owns a view model and loads data for it. Save forwards saving to each
 * changed child view model's own controller, skipping children that have no controller or share
 * this one.
 */
using Common.Tools.ViewModels;
using Common.Contracts;
using Common.Contracts.DataContracts;

namespace Common.Tools.Controllers
{
    public abstract class ControllerBase
    {
        public WorkViewModel ViewModel { get; set; } 
        public bool IsInitialized { get; set; }

        public virtual void Initialize()
        {
            IsInitialized = true;
        }
       
     
        public virtual void GetDataFromService()
        {
        }

        /// <summary>
        /// Save current 
        /// </summary>
        public virtual void Save()
        {
            // ViewModel must be set before Save runs. Only direct children are visited here, and
            // each child controller handles its own children.
            foreach (WorkViewModel child in ViewModel.Childs)
            {
                if (child._baseController != null && child._baseController != this && child.IsChanged)
                {
                    child._baseController.Save();
                }
            }
        }
    }
}
