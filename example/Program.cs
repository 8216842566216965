// Plays the engine's part: builds a small scene, adds the components and plays their frames.
using System;
using Meldator.UI3D;
using UnityEngine;

var list = new GameObject();
for (int i = 0; i < 7; i++) new GameObject().transform.SetParent(list.transform);
var paged = list.AddComponent<PagedContentRect>();
void Print() => Console.WriteLine($"page {paged.Page + 1} of {paged.MaxPages}");
Print();
paged.onPageUpdated += Print;
paged.NextPage();
while (list.transform.childCount > 3) list.transform.GetChild(0).SetParent(null);
paged.SendMessage("LateUpdate");
