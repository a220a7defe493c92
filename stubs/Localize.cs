// Stand-in for I2 Localization's Localize component: holds the key (Term) of the text its label shows.
// It translates nothing.
namespace I2.Loc
{
	public class Localize : UnityEngine.MonoBehaviour
	{
		public string Term;
	}
}
