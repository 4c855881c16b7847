using UnityEngine;

/// <summary>
/// Spawns the flash prefab on this weapon and points it at the first child MeshRenderer.
/// </summary>
public class WeaponFx : MonoBehaviour {
	
	public Transform fxPrefab;
	public Texture fxWeaponTexture;
	
	void Awake() {
	
	// Check Required Variable
    if (!fxPrefab) {
    	Debug.Log("UnassignedReferenceException: The variable fxPrefab of 'WeaponFx' has not been assigned.", this.gameObject);
        return;
    }
    
    ///////////////////////////////////////
    // Grab Variables
    
    MeshRenderer weaponMeshRenderer; 
    weaponMeshRenderer = GetComponentInChildren<MeshRenderer>(); // The mesh we want to add a weapon flash to
    
    ///////////////////////////////////////
    // Spawn Prefab
    
    Transform weaponFx = Instantiate(fxPrefab, transform.position, transform.rotation) as Transform;
    
    ///////////////////////////////////////
    // Set Parameters
   
    // Parent To Weapon
    weaponFx.parent = transform;
    
    // The prefab must carry a WeaponFlash, or this line throws.
    weaponFx.GetComponent<WeaponFlash>().flashRenderer = weaponMeshRenderer;
    
    // Assign Monster Weapon Texture If Provided
    if(fxWeaponTexture) {
    	weaponFx.GetComponent<WeaponFlash>().flashTex = fxWeaponTexture;
    }
	}
}
