using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using DordaNix.Controls;
using DordaNix.Views.Settings.Columns;
using Norvatec.Mvvm.ViewModels.Settings.Columns;

namespace DordaNix.Tests
{
    public class GroupBoxTests
    {
        /// <summary>
        /// The columns settings' group box draws its header and its move-up button, a click on which
        /// moves the selected column up.
        /// </summary>
        [AvaloniaFact]
        public void GroupBoxWithButtonsDrawsItsHeaderAndItsCustomButtonMovesTheSelectedColumnUp()
        {
            var viewModel = new ColumnSettingsViewModel();
            var window = new Window { Width = 1000, Height = 700, Content = new ColumnSettingsView { DataContext = viewModel } };
            window.Show();
            var box = window.GetVisualDescendants().OfType<GroupBoxWithButtons>().Single();
            var header = box.GetVisualDescendants().OfType<ContentPresenter>().Single(p => p.Name == "PART_HeaderPresenter");
            Assert.Contains(header.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Displayed Columns and Order");
            var second = viewModel.SelectedColumns[1];
            viewModel.SelectedColumn = second;

            var moveUp = box.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "PART_CustomButton1");
            Point centre = moveUp.TranslatePoint(new Point(moveUp.Bounds.Width / 2, moveUp.Bounds.Height / 2), window).Value;
            window.MouseDown(centre, MouseButton.Left);
            window.MouseUp(centre, MouseButton.Left);

            Assert.Equal("ArrowUpBold", ToolTip.GetTip(moveUp));
            Assert.Same(second, viewModel.SelectedColumns[0]);
            window.Close();
        }
    }
}
