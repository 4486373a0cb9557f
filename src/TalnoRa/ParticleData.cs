using UnityEngine;

namespace TalnoRa
{
	/// <summary>
	/// The particle objects of an effect, in the slots Lua reads them from.
	/// </summary>
	public class ParticleData : MonoBehaviour
	{
		public GameObject[] slots;
	}
}
