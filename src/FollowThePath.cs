/*
 * Moves its object along the waypoints at a fixed speed, one waypoint at a time, while moveAllowed
 * is set.
 */
using UnityEngine;

public class FollowThePath : MonoBehaviour
{
    public Transform[] waypoints;
    [HideInInspector]public int waypointIndex;
    public bool moveAllowed;

    [SerializeField] private float moveSpeed = 1f;

    private void Start()
    {
        transform.position = waypoints[waypointIndex].transform.position;
    }

    private void Update()
    {
        if (moveAllowed)
        {
            Move();
        }
    }

    void Move()
    {
        if (waypointIndex <= waypoints.Length - 1)
        {
            transform.position = Vector2.MoveTowards(transform.position, waypoints[waypointIndex].transform.position,
                moveSpeed * Time.deltaTime);

            // Exact equality works because MoveTowards lands on the target once it is within one
            // step. The index then advances, and past the last waypoint Move does nothing.
            if (transform.position == waypoints[waypointIndex].transform.position)
            {
                waypointIndex += 1;
            }
        }
    }
}
