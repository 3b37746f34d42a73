/*
 * Loads assets by path through Resources, using one shared instance.
 */
using UnityEngine;

public class SLOTResourceManager
{
	private static readonly SLOTResourceManager instance = new SLOTResourceManager();

	public static SLOTResourceManager GetInstance()
	{
		return instance;
	}

	public Object LoadResource(string path)
	{
		return Resources.Load(path);
	}
}
