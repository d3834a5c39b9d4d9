/*
 * Called with a tag; only Mud makes it log a line and retexture five meshes.
 */
using UnityEngine;

public class matterialchange3 : MonoBehaviour
{
    public Texture[] _texture;
    public MeshRenderer[] _mesh;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void mattchange(string Mytag)
    {
        if (Mytag == "Mud")
        {
            Debug.Log("In It");
            // Each mesh's first material takes the texture with the same index, so both arrays
            // must hold at least five items.
            _mesh[0].materials[0].mainTexture = _texture[0];
            _mesh[1].materials[0].mainTexture = _texture[1];
            _mesh[2].materials[0].mainTexture = _texture[2];
            _mesh[3].materials[0].mainTexture = _texture[3];
            _mesh[4].materials[0].mainTexture = _texture[4];
        }

    }
    
    
    
}
