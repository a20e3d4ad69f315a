// Stand-in for the GAF animation player (GAF.Core): a clip that keeps the frame it was sent to and
// that it plays; nothing is drawn. Not GAF's code.
using UnityEngine;

namespace GAF.Core
{
    public class GAFMovieClip : MonoBehaviour
    {
        public uint frame;
        public bool playing;

        public void gotoAndPlay(uint frameNumber)
        {
            frame = frameNumber;
            playing = true;
        }
    }
}
