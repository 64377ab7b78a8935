using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    internal abstract partial class PersonsListViewModel<T>
        where T : Person
    {
        /// <summary>The program's settings, which keep the lists' apply-to-all choice.</summary>
        protected static Config Config => Config.Instance;
    }
}
