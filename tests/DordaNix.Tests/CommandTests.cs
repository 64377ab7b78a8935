namespace DordaNix.Tests
{
    public class CommandTests
    {
        [Fact]
        public void ExecuteRunsTheActionWithTheParameter()
        {
            object received = null;
            var command = new RelayCommand(parameter => received = parameter, true);

            command.Execute("row");

            Assert.Equal("row", received);
        }

        [Fact]
        public void ACommandThatCannotRunDoesNothing()
        {
            var runs = 0;
            var command = new RelayCommand(() => runs++, false);

            Assert.False(command.CanExecute(null));
            command.Execute(null);

            Assert.Equal(0, runs);
        }

        [Fact]
        public void ThePredicateIsAskedEachTimeAndAChangeIsAnnounced()
        {
            var index = 0;
            var command = new RelayCommand(() => index++, () => index < 1);
            var announced = 0;
            command.CanExecuteChanged += (_, _) => announced++;

            command.Execute(null);
            command.RaiseCanExecuteChanged(this, EventArgs.Empty);

            Assert.False(command.CanExecute(null));
            Assert.Equal(1, announced);
        }

        [Fact]
        public void AnAnonymousMethodWithoutParametersTakesTheParameterForm()
        {
            var runs = 0;
            var command = new RelayCommand(delegate { runs++; }, true);

            command.Execute(new object());

            Assert.Equal(1, runs);
        }

        [Fact]
        public void AnAsyncRelayCommandRunsItsActionWhenExecuted()
        {
            object received = null;
            var command = new AsyncRelayCommand(parameter => received = parameter, true);

            command.Execute(7);

            Assert.Equal(7, received);
        }
    }
}
