/*
 * Lazily finds the motion-vector shader once, caching it, and hands out a new material built from
 * it on each call.
 */
using UnityEngine;

public class MotionVectorMaterialFactory
{
	static private Shader m_motionVectorShader;
	static public Shader MotionVectorShader
	{
		get
		{
			if(!m_motionVectorShader)
			{
				m_motionVectorShader = Shader.Find("Hidden/Motion Vectors");
			}
			return m_motionVectorShader;
		}
	}
	
	static public Material NewMaterial()
	{
		return new Material(MotionVectorShader);
	}	
}
