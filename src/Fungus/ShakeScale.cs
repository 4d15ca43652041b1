/*
 * Builds an iTween argument table from the command's name, amount, duration, easing and looping
 * settings and starts a scale shake on targetObject.
 */
using UnityEngine;
using System.Collections;

namespace Fungus
{
    [CommandInfo("iTween", 
                 "Shake Scale", 
                 "Randomly shakes a GameObject's rotation by a diminishing amount over time.")]
    [AddComponentMenu("")]
    public class ShakeScale : iTweenCommand
    {
        [Tooltip("A scale offset in space the GameObject will animate to")]
        public Vector3 amount;

        public override void DoTween()
        {
            Hashtable args = new Hashtable();
            args.Add("name", tweenName);
            args.Add("amount", amount);
            args.Add("time", duration);
            args.Add("easetype", easeType);
            args.Add("looptype", loopType);
            // When the shake ends, iTween calls OniTweenComplete on this GameObject and passes
            // this command as its parameter.
            args.Add("oncomplete", "OniTweenComplete");
            args.Add("oncompletetarget", gameObject);
            args.Add("oncompleteparams", this);

            iTween.ShakeScale(targetObject, args);
        }
    }
}
