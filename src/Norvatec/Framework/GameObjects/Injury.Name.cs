namespace Norvatec.Framework.GameObjects
{
    internal partial class Injury
    {
        public string Name
        {
            get { return Context.Status.ReadString(Address + (int)Schema.injury.Name, true); }
        }
    }
}
