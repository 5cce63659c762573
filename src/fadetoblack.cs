/*
 * Fades the attached GUI element's alpha after a one-time startup delay. Update counts
 * initialDelay down and then calls fade every frame, either raising alpha toward 0.5 (fadein) or
 * lowering it toward 0. Alpha is derived from timeLeft / fadeDuration as timeLeft runs down.
 * timeLeft is reset to fadeDuration whenever the target alpha has been reached. Awake seeds
 * timeLeft from the inspector value.
 */
using System;
using UnityEngine;

[Serializable]
public class fadetoblack : MonoBehaviour
{
    private float timeLeft = 0.5f;

    public bool fadein = false;

    public float fadeDuration = 0.5f;

    public float initialDelay = 5f;

    public fadetoblack()
    {
    }

    public virtual void Awake()
    {
        timeLeft = fadeDuration;
    }

    public virtual void Update()
    {
        // initialDelay is consumed in place, so the delay happens once per component lifetime.
        if (initialDelay > 0f)
        {
            initialDelay -= Time.deltaTime;
        }
        else if (fadein == true)
        {
            fade(true);
            // Forces scale to (1, 1, 0) on every frame of the fade-in path.
            transform.localScale = new Vector3(1f, 1f, 0f);
        }
        else
        {
            fade(false);
        }
    }

    public virtual void fade(bool direction)
    {
        // The ratio and alpha values are boxed objects, and all arithmetic on them goes through
        // the dynamic runtime operators.
        object ratio = null;
        if (direction)
        {
            // Fade-in only proceeds while alpha is below 0.5, its ceiling.
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(guiElement, "color"), "a"), 0.5f)))
            {
                timeLeft -= Time.deltaTime;
                ratio = timeLeft / fadeDuration;
                // alpha = 0.5 - ratio / 2. With fadeDuration 0.5 and timeLeft 0.25, ratio is 0.5
                // and alpha 0.25, and alpha climbs to 0.5 as timeLeft reaches 0.
                object alpha = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0.5f, Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2));
                object color = Boo.Lang.Runtime.RuntimeServices.GetProperty(guiElement, "color");
                Boo.Lang.Runtime.RuntimeServices.SetProperty(color, "a", alpha);
                // Color is a value type, so the edited copy must be written back to
                // guiElement.color, or the new alpha would be lost.
                UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiElement, "color", color)});
            }
            else
            {
                // Restores the full duration once the target is reached, so a later fade starts
                // from the beginning.
                timeLeft = fadeDuration;
            }
        }
        else if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(guiElement, "color"), "a"), 0)))
        {
            timeLeft -= Time.deltaTime;
            ratio = timeLeft / fadeDuration;
            // alpha = ratio / 2, which is 0.5 when timeLeft equals fadeDuration and reaches 0 as
            // timeLeft runs out, whatever the alpha was before.
            object fadeAlpha = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2);
            object fadeColor = Boo.Lang.Runtime.RuntimeServices.GetProperty(guiElement, "color");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(fadeColor, "a", fadeAlpha);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[]{new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(guiElement, "color", fadeColor)});
        }
        else
        {
            timeLeft = fadeDuration;
        }
    }

    public virtual void Main()
    {
    }
}
