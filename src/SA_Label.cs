/*
 * Exposes the text of the TextMesh components on this object and its children: reading returns the
 * first one found, and writing sets all of them.
 */
using UnityEngine;

public class SA_Label : MonoBehaviour
{
	public string text {
		get {
			TextMesh textMesh = gameObject.GetComponentInChildren<TextMesh>();
			return textMesh.text;
		}
		set {
			TextMesh[] textMeshArray = gameObject.GetComponentsInChildren<TextMesh>();
			foreach (TextMesh textMesh in textMeshArray) {
				textMesh.text = value;
			}
		}
	}
}
