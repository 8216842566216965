/*
 * Exercises both UI3D components without a game loop. It pages a seven-item list, shrinks the list
 * to three and runs its LateUpdate by hand, then fits a target to a 6 by 3 rect using unit-cube
 * renderer bounds and prints the resulting scale.
 */
using System;
using Meldator.UI3D;
using UnityEngine;

var list = new GameObject();
for (int i = 0; i < 7; i++) new GameObject().transform.SetParent(list.transform);
var paged = list.AddComponent<PagedContentRect>();
paged.onPageUpdated += () => Console.WriteLine($"page {paged.Page + 1} of {paged.MaxPages}");
paged.NextPage();
while (list.transform.childCount > 3) list.transform.GetChild(0).SetParent(null);
paged.SendMessage("LateUpdate");

var fill = new GameObject().AddComponent<TransformFillRectTransform>();
fill.containerTransform = new GameObject().AddComponent<RectTransform>();
fill.containerTransform.localScale = new Vector3(6, 3, 1);
fill.targetTransform = fill.transform;
fill.rendererBounds = fill.gameObject.AddComponent<Renderer>();
fill.rendererBounds.localBounds = new Bounds(Vector3.zero, new Vector3(1, 1, 1));
fill.SendMessage("Update");
Console.WriteLine($"target scale {fill.transform.localScale}");
