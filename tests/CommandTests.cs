/*
 * Checks that ViewModelCommand runs its action on Execute, reports CanExecute from the given
 * function, and reports true when built with only an action.
 */
using Common.Tools.Commands;
using Xunit;

namespace Tests
{
    public class CommandTests
    {
        [Fact]
        public void ViewModelCommandRunsItsActionAndAsksItsFunction()
        {
            int runs = 0;
            var command = new ViewModelCommand(() => runs++, () => false);
            command.Execute(null);
            Assert.Equal(1, runs);
            Assert.False(command.CanExecute(null));
            Assert.True(new ViewModelCommand(() => { }).CanExecute(null));
        }
    }
}
