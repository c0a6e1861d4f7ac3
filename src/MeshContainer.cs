/*
 * Keeps the vertex and normal arrays read from a mesh for editing; Update writes both arrays back
 * into it.
 */
using UnityEngine;

public class MeshContainer
{
	public MeshContainer (Mesh m)
	{
		mesh = m;
		vertices = m.vertices;
		normals = m.normals;
	}

	public void Update ()
	{
		mesh.vertices = vertices;
		mesh.normals = normals;
	}

	public Mesh	mesh;
	public Vector3[] vertices;
	public Vector3[] normals;
}
