/*
 * On enable, gathers the child particle systems and stops their emission, then one frame later
 * turns emission back on and replays each one with its children.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Object = System.Object;

public class CFX_ShurikenThreadFix : MonoBehaviour
{
	ParticleSystem[] systems;
	void OnEnable()
	{ systems = GetComponentsInChildren<ParticleSystem>(); foreach(ParticleSystem ps in systems) ps.enableEmission=false; StartCoroutine("WaitFrame"); }
	System.Collections.IEnumerator  WaitFrame()
	{ yield return null; foreach(ParticleSystem ps in systems) { ps.enableEmission=true; ps.Play(true); } }
}
