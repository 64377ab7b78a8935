namespace Norvatec.Framework.GameObjects
{
    partial class Team
    {
        /// <summary>
        /// The kind of team in words, the text that ToString puts after the club's name: for
        /// example "Reserves". A type with no text of its own reads as the unknown team's text.
        /// </summary>
        public string TeamTypeName
        {
            get
            {
                var teamName = LanguageText.SelectText($"/MainWindow/TreeView/Club/Team{this.Type}/@Name", true);
                return teamName == "_" ? LanguageText.GetText("/MainWindow/TreeView/Club/TeamUnknown/@Name") : teamName;
            }
        }
    }
}
