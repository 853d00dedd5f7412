/*
 * Clicking this object loads the scene at build index 7.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SettingsEnvironmentButton : MonoBehaviour {
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public virtual void  OnMouseDown (){
	Application.LoadLevel(7);
	}
}
