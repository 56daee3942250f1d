/*
 * Drives a slider and its fill color from a token count. The color is picked from a gradient by
 * the fraction of the maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class TokenController : MonoBehaviour
{
    public Slider tokenSlider;
    public Gradient gradient;
    public Image fill;

    public void SetMaxToken(int token)
    {
        tokenSlider.maxValue = token;
        tokenSlider.value = token;

        fill.color = gradient.Evaluate(1f);
    }

    public void SetToken(int token)
    {
        tokenSlider.value = token;
        // normalizedValue is the slider value as a fraction of its range. For example, 40 of 100
        // evaluates the gradient at 0.4.
        fill.color = gradient.Evaluate(tokenSlider.normalizedValue);
    }
}
