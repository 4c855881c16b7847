using UnityEngine;

// A point of the path drawn between the big map's stage buttons.
public class MapPathNode : MonoBehaviour
{
}
