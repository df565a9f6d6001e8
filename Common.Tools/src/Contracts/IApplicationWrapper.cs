namespace Common.Contracts
{
    /// <summary>
    /// Implemented by the application that hosts the view models.
    /// </summary>
    public interface IApplicationWrapper
    {
        void CloseWindow(object viewModel);
    }
}
