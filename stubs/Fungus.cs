// Stand-in for the Fungus library: the base of its iTween commands, as a flowchart runs them.
using UnityEngine;

namespace Fungus
{
    public class CommandInfoAttribute : System.Attribute { public CommandInfoAttribute(string category, string commandName, string helpText) { } }

    public abstract class iTweenCommand : MonoBehaviour
    {
        public GameObject targetObject;
        public string tweenName;
        public float duration = 1;
        public iTween.EaseType easeType;
        public iTween.LoopType loopType;
        public bool finished;

        public abstract void DoTween();

        // iTween sends this when a tween ends; the command is finished when the tween was its own.
        public void OniTweenComplete(object param)
        {
            if (param == this) finished = true;
        }
    }
}
