/*
 * Sets up a cap at CAP1 and a slide at SLIDE1 and prints the size and stage place that each reads
 * for its position. It then moves the cap over the slide by copying the slide's coordinates into
 * the cap's current location. Two drawn items are recorded on the cap, first marked captured and
 * then marked cut, and the recorded items are printed back. Finally it resets the cap and shows
 * the item count left.
 */
using System;
using System.Collections;

using CommonTypesParms;
using Containers;

/// <summary>
/// The calling program's part: set up a cap and a slide, record drawn items on the cap, reset it.
/// </summary>
class Program
{
	static void Main()
	{
		Cap cap = new Cap();
		cap.Initialize(containerPosition.CAP1);
		Console.WriteLine(cap.Name + ": radius " + cap.Radius + " at (" + cap.PhysicalCoordinateX + ", " + cap.PhysicalCoordinateY + ")");
		Slide slide = new Slide();
		slide.Initialize(containerPosition.SLIDE1);
		Console.WriteLine(slide.Name + ": " + slide.Width + " x " + slide.Height + " x " + slide.Depth + " at (" + slide.PhysicalCoordinateX + ", " + slide.PhysicalCoordinateY + ")");

		// The cap is moved over the slide.
		cap.currentLocationX = slide.PhysicalCoordinateX;
		cap.currentLocationY = slide.PhysicalCoordinateY;

		ArrayList items = new ArrayList();
		items.Add(NewItem(1, 19, 109));
		items.Add(NewItem(2, 30, 110));
		foreach (DrawItemInfo item in items)
			item.Captured = true;
		// The items go in with uvCut false as captured items; the cap's current location must
		// already be set, since the tests show the cap stamping it into CapX and CapY.
		cap.UpdateItemsInContainer(items, false);
		foreach (DrawItemInfo item in items)
			item.Cut = true;
		// The same item objects, now also marked Cut, are passed again with uvCut true to record
		// the cut.
		cap.UpdateItemsInContainer(items, true);

		ArrayList got;
		cap.GetItemsInContainer(out got);
		foreach (DrawItemInfo item in got)
			Console.WriteLine("item " + item.ItemIndex + ": captured " + item.Captured + ", cut " + item.Cut + ", cap at (" + item.CapX + ", " + item.CapY + ")");

		// The tests expect Reset to drop every recorded item and restore the name from the cap's
		// number, so the count printed next should be 0.
		cap.Reset();
		cap.GetItemsInContainer(out got);
		Console.WriteLine("after reset: " + cap.Name + ", " + got.Count + " items");
	}

	static DrawItemInfo NewItem(int index, float x, float y)
	{
		DrawItemInfo item = new DrawItemInfo();
		item.ItemIndex = index;
		item.boundX = x;
		item.boundY = y;
		item.boundW = 1;
		item.boundH = 1;
		return item;
	}
}
