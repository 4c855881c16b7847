using UnityEngine;

/// <summary>
/// Adds a second material to a weapon renderer and pulses its tint alpha along a looping curve.
/// </summary>
public class WeaponFlash : MonoBehaviour {

	private float randomTime;
	
	public Material flashMaterial; 	
	public Renderer flashRenderer;
	
	public AnimationCurve curve = new AnimationCurve (new Keyframe(0,0), new Keyframe(0.5f, 1), new Keyframe(1,0));
	
	public Color color  = new Color (1.0f, 1.0f, 1.0f, 0.15f);

	public bool flash = true;
	public float flashSpeed = 1.5f;
	
	public Texture flashTex;
	
	private Material colorMaterial;
	
	void OnDestroy () {
		// Clean up variables
		flashMaterial = null;
		flashRenderer = null;
		colorMaterial = null;
		flashTex = null;
	}
	
	// Use this for initialization
	void Start () {
	
	// Check required variables.
    if (!flashMaterial || !flashRenderer) {
        return;
    }

    // Setup flashRenderer materials to include new flash material
    Material[] temp = new Material [2]; // Create new array to be assigned later.
        
    // Set first element of array to be what was there initially
    temp[0] = flashRenderer.materials[0]; 
    // Set second element to be flash fx material      
    temp[1] = flashMaterial;             
    
    // Assign array to renderer. 
    flashRenderer.materials = temp; 
        
	// Index 1 is the flash material just placed there, so the texture override lands on the flash
	// only.
	if(flashTex != null) {
		flashRenderer.materials[1].SetTexture("_MainTex", flashTex);
	}
	
    // Looping both ends lets Evaluate take an ever-growing time value, e.g. 7.3 reads like 0.3.
    curve.postWrapMode = curve.preWrapMode = WrapMode.Loop;
    
    // A random phase in 0..1 keeps several weapons from pulsing in step.
    randomTime = Random.value;
    
	}
	
	// Update is called once per frame
	void Update () {
	
	// Check required variables.
    if (!flashMaterial || !flashRenderer) {
        enabled = false;
        return;
    }

    // Ofsetted to always start the inital flash.
    if(flash) {
    	if(colorMaterial==null) { // Stored Material for better performance and to ensure it gets cleaned up.
    		colorMaterial = flashRenderer.materials[1];
    	}
    	
    	// Alpha is curve times color.a, so with the default curve it peaks at 0.15 halfway through
    	// each cycle.
    	colorMaterial.SetColor("_TintColor",new Color(color.r, color.g, color.b,curve.Evaluate(Time.time * flashSpeed+randomTime) * color.a));
    }
	}
}
