/*
 * Exposes a UI RectTransform together with a settable integer edit index.
 */
using UnityEngine;

public interface IEditIndex
{
    RectTransform rect { get; set; }
    int editIndex { get; set; }
}
