using Avalonia.Headless.XUnit;
using DordaNix.Controls;
using DordaNix.Factories;
using DordaNix.Helpers;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.Tests
{
    public class ViewModelTests
    {
        private static bool RunsIfChanged(ViewModel viewModel, string propertyName)
        {
            var ran = false;
            viewModel.ExecuteIfChangedInViewModel(propertyName, () => ran = true);
            return ran;
        }

        [Fact]
        public void AnEditedValueIsWrittenAndOnlyIt()
        {
            var attribute = new HighlightableAttributeViewModel<int>("Finishing") { Value = 15 };

            Assert.True(RunsIfChanged(attribute, nameof(attribute.Value)));
            Assert.False(RunsIfChanged(attribute, nameof(attribute.Status)));
        }

        [Fact]
        public void AfterAResetNothingCountsAsEdited()
        {
            var attribute = new HighlightableAttributeViewModel<int>("Finishing") { Value = 15 };

            attribute.ResetChangedProperties();

            Assert.False(RunsIfChanged(attribute, nameof(attribute.Value)));
        }

        [Fact]
        public void OnlyAnEditedValueThatDiffersFromTheGameIsWrittenToIt()
        {
            int game = 12;
            var untouched = new HighlightableAttributeViewModel<int>("Finishing");
            var edited = new HighlightableAttributeViewModel<int>("Finishing") { Value = 15 };
            var same = new HighlightableAttributeViewModel<int>("Finishing") { Value = 12 };

            untouched.UpdateValueIfChangedIngame(() => game, v => game = v);
            Assert.Equal(12, game);
            same.UpdateValueIfChangedIngame(() => game, v => game = 99);
            Assert.Equal(12, game);
            edited.UpdateValueIfChangedIngame(() => game, v => game = v);
            Assert.Equal(15, game);
        }

        [AvaloniaFact]
        public void ATabGetsTheIconOfItsKind()
        {
            var tab = (FmrteTabItem)new TabItemFactory().CreateTabItem(SlotIndex.Stadium, "Stadium", null);

            Assert.Equal(PackIconKind.Stadium, tab.GetValue(FmrteTabItem.IconKindProperty));
        }

        private class Row
        {
            public string Name { get; set; }
            public Row Parent { get; set; }
        }

        [Fact]
        public void AGridKeepsOnlyColumnsItsRowsCanShow()
        {
            Assert.Equal("Parent.Name", DataGridColumnBugFixHelper.GetPropertyPathOrEmptyIfInvalid(typeof(Row), "Parent.Name"));
            Assert.Equal(string.Empty, DataGridColumnBugFixHelper.GetPropertyPathOrEmptyIfInvalid(typeof(Row), "Parent"));
            Assert.Equal(string.Empty, DataGridColumnBugFixHelper.GetPropertyPathOrEmptyIfInvalid(typeof(Row), "Parent.Age"));
        }
    }
}
