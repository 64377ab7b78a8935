namespace DordaNix.Views.Teams
{
    public partial class MatchPreparationView
    {
        /// <summary>
        /// Loads the markup and makes each named bar draggable.
        /// </summary>
        public MatchPreparationView()
        {
            InitializeComponent();
            progFormation = FindAndBind("progFormation");
            progMentality = FindAndBind("progMentality");
            progPassingStyle = FindAndBind("progPassingStyle");
            progCreativeFreedom = FindAndBind("progCreativeFreedom");
            progClosingDown = FindAndBind("progClosingDown");
            progMarking = FindAndBind("progMarking");
            progTempo = FindAndBind("progTempo");
            progWidth = FindAndBind("progWidth");
        }
    }
}
