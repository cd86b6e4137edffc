/*
 * An empty MonoBehaviour component; attaching it adds no behaviour.
 */
using UnityEngine;

public class ActionHandler : MonoBehaviour {
    
}
