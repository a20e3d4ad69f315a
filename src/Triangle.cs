/*
 * Slides a spawned shape from one screen edge toward the other at a speed taken from
 * GamePlayManager.ScoreFactor; on a trigger hit it either scores and spawns the next shape or ends
 * the game. GamePlayManager.ActivateShape instantiates it, so OnEnable runs at spawn and reads the
 * borders computed by GetScreenEdges.
 */
using UnityEngine;

public class Triangle : MonoBehaviour
{

    public GamePlayManager gamePlayMgr;
    float left;
    float right;
    float speed;
    int speedFactor;

    void OnEnable()
    {
        ActivateShape();
    }

    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
        // Movement is gated on play mode, so pausing freezes the shape in place.
        if (gamePlayMgr.IsInPlayMode())
        {
            float pos = transform.position.x;
            // The step is per frame, not scaled by Time.deltaTime: with ScoreFactor 0.1 the shape
            // moves 0.1 units each frame, about 6 units a second at 60 fps.
            pos += speedFactor*speed;
            transform.position = new Vector2(pos, transform.position.y);
        }
    }

    void ActivateShape()
    {
        // Looked up by object name on every spawn, so an object named exactly GamePlayManager must
        // exist.
        gamePlayMgr = GameObject.Find("GamePlayManager").GetComponent<GamePlayManager>();
        left = gamePlayMgr.leftBorder;
        right = gamePlayMgr.rightBorder;
        PlaceAndMoveTriangle();
    }

    void PlaceAndMoveTriangle()
    {
        // Range(0, 6) yields 0 to 5, so 3, 4 and 5 start at the left edge and 0, 1 and 2 at the
        // right, an even split.
        int random = UnityEngine.Random.Range(0, 6);
        float tempFactor = gamePlayMgr.ScoreFactor;
        if (random >= 3)
        {
            transform.position = new Vector2(left, 0);
            Debug.Log("left");
            if (tempFactor < 0)
            {
                speed = tempFactor;
                speedFactor = 1;
            }
            else 
            {
                speed = tempFactor;
                if (speed == 0)
                {
                    // A zero ScoreFactor falls back to 0.1 so the shape still moves.
                    speed = .1f;
                }
                speedFactor = 1;
            }
           

        }
        else
        {
            transform.position = new Vector2(right, 0);
            Debug.Log("right");
            if (tempFactor < 0)
            {
                speed = tempFactor;
                speedFactor = -1;
            }
            else
            {
                speed = tempFactor;
                if (speed == 0)
                {
                    speed = .1f;
                }
                speedFactor = -1;
            }

        }


    }

    void OnTriggerEnter(Collider other)
    {
        // Matching tags count as a correct match and spawn the next shape before this one is
        // destroyed; any other tag ends the game.
        if (other.tag == tag)
        {
            other.GetComponent<ActivateParticles>().ActivateParticle(true);
            Debug.Log("success");
            gamePlayMgr.IncrementScore();
            gamePlayMgr.ActivateShape();
            Destroy(gameObject);
        }
        else 
        {
            Debug.Log("Failure");
            gamePlayMgr.GameOver();
            Destroy(gameObject);
        }
    }


}
