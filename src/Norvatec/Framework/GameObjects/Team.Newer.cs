namespace Norvatec.Framework.GameObjects
{
	partial class Team
	{
		/// <summary>
		/// The team's shown name: its club's short name and the kind of team.
		/// </summary>
		public string Name => ToString();
	}
}
