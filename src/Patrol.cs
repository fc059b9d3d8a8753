/*
 * Walks an object in a loop through Nodes while Patrol_ is set and time runs at 1. PatrolOff and
 * PatrolOn let other components, such as PlayerSeekAndAttack, pause and resume it.
 */
using UnityEngine;

public class Patrol : MonoBehaviour {

    public bool Patrol_;

    private Vector3 direction;

    public Transform[] Nodes;
    public int NodeIndex;
    public float PatrolSpeed;

    void Update ()
    {
        if (Patrol_ == true && Time.timeScale == 1)
        {
            direction = transform.position - Nodes[NodeIndex].position;
            direction.y = 0;
            // direction points from the node to this object, so LookRotation faces away from the
            // node and translating along -Z moves toward it. For example, a node 5 units along +X
            // gives direction (-5,0,0). The turn covers 10% of the remaining angle per frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
            if(direction.magnitude > 1)
            {
                // Moves PatrolSpeed units per frame, not per second.
                transform.Translate(0, 0, -PatrolSpeed);
            }
            else
            {
                // Within 1 unit the node counts as reached, and the index wraps to 0 after the
                // last node.
                if(NodeIndex == Nodes.Length -1)
                {
                    NodeIndex = 0;
                }
                else
                {
                    NodeIndex++;
                }
            }
        }      
    }

    public void PatrolOff()
    {
        Patrol_ = false;
    }

    public void PatrolOn()
    {
        Patrol_ = true;
    }


}
