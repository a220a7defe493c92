/*
 * Keeps a list of OptionCircler references on one game object, starting empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionCirclerCollection : MonoBehaviour {
	public List<OptionCircler> circlers = new List<OptionCircler>();
}
