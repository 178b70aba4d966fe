/*
 * Moves Arthur between rooms of a fixed house graph on a random timer while his state is Walking.
 * Start finds the player state and intensity manager by tag, then arms the timer. Update counts it
 * down and, on expiry, moves Arthur to a random neighboring room, skipping the player's current
 * and next room, then rearms. If every neighbor is skipped, Arthur stays put for another interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ArthurBehavior : MonoBehaviour
{
    public Vector2 transitionTimeRange, idleTimeRange;
    public float intensityModifer;
    public ArthurState state;
    public Room room;
    PlayerStateManager playerState;
    IntensityManager intensity;
    float currentTimer;

    void Start()
    {
        playerState = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerStateManager>();
        intensity = GameObject.FindGameObjectWithTag("GameController").GetComponent<IntensityManager>();

        StartRandomWalk();
    }

    void StartRandomWalk()
    {
        // When intense, the interval is divided by intensityModifer: a roll of 6 s with modifier 2
        // becomes 3 s.
        currentTimer = UnityEngine.Random.Range(transitionTimeRange.x, transitionTimeRange.y);
        if (intensity.IsIntense())
            currentTimer /= intensityModifer;
    }

    Room[] GetNeighbors(Room room)
    {
        switch(room)
        {
            case Room.Foyer: return new Room[] { Room.UpstairsHall, Room.Dining, Room.Den };
            case Room.Den: return new Room[] { Room.Foyer, Room.Entryway };
            case Room.Entryway: return new Room[] { Room.Den, Room.LivingRoom };
            case Room.LivingRoom: return new Room[] { Room.Entryway, Room.Dining };
            case Room.Dining: return new Room[] { Room.LivingRoom, Room.Foyer, Room.Kitchen };
            case Room.Kitchen: return new Room[] { Room.Dining };
            case Room.UpstairsHall: return new Room[] { Room.Foyer, Room.ArthurRoom, Room.DWRoom, Room.Bathroom, Room.ParentsRoom };
            case Room.DWRoom:
            case Room.ArthurRoom:
            case Room.Bathroom:
            case Room.ParentsRoom: return new Room[] { Room.UpstairsHall };
            // Any Room value without a case here throws as soon as Arthur's walk reaches it.
            default: throw new Exception($"No neighbors list for room {room}.");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (state == ArthurState.Walking)
        {
            if (currentTimer > 0)
                currentTimer -= Time.deltaTime;
            else
            {
                // From Kitchen the only neighbor is Dining, so if the player is in or heading to
                // Dining the list is empty.
                List<Room> neighbors = GetNeighbors(room).Where(r => r != playerState.room && r != playerState.nextRoom).ToList();
                if (neighbors.Count == 0)
                    StartRandomWalk();
                else
                {
                    // The int overload excludes its upper bound, so the index stays within 0 to
                    // Count - 1.
                    Room newRoom = neighbors[UnityEngine.Random.Range(0, neighbors.Count)];
                    Debug.Log($"Arthur Move {room} -> {newRoom}");
                    room = newRoom;
                    StartRandomWalk();
                }
            }
        }
    }
}
