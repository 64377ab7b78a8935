/*
 * A serializable record of one backup of a savegame file: its path, size, hash and hash algorithm
 * name, the savegame id, a date, and a list of change strings.
 */
namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion Using Directives

    [Serializable]
    public class SaveGameBackup
    {
        #region Public Constructors

        /// <summary>
        /// ChangesList starts empty rather than null.
        /// </summary>
        public SaveGameBackup()
        {
            ChangesList = new List<string>();
        }

        #endregion Public Constructors

        #region Public Properties

        public string FilePath { get; set; }

        public long FileSize { get; set; }

        public string Hash { get; set; }

        public string HashAlgorithm { get; set; }

        public string FmrteVersion { get; set; }

        public int SaveGameId { get; set; }

        public DateTime Date { get; set; }

        public List<string> ChangesList { get; set; }

        #endregion Public Properties
    }
}
