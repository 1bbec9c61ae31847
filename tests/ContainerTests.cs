/*
 * xUnit tests for reading the stage geometry file, each container's Initialize, the user-facing
 * accessor pairs, and item recording, reset, clone and XML round trip on a cap. Most expected
 * sizes and places come from the StageGeometries.xml shipped beside the assembly. Editing that
 * file will break these numbers.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using CommonTypesParms;
using Containers;
using Xunit;

public class ContainerTests
{
	static DrawItemInfo Item(int item, float x, float y, bool cut, bool captured)
	{
		DrawItemInfo d = new DrawItemInfo();
		d.ItemIndex = item; d.boundX = x; d.boundY = y; d.boundW = 1; d.boundH = 1;
		d.Cut = cut; d.Captured = captured;
		return d;
	}

	static Cap NewCap()
	{
		Cap cap = new Cap();
		// According to the assertions below, CAP2 gives ID 2, name "Cap 2", radius 3 and place
		// (40, 10).
		cap.Initialize(containerPosition.CAP2);
		return cap;
	}

	[Fact]
	public void GetLocationsReadsTheShippedFile()
	{
		// Starts as null; with fromFile true, GetLocations replaces the array through ref.
		containerLocation[] locations = null;
		new FileManager.StageGeometries().GetLocations(ref locations, true);
		// The file holds ten entries, and the last one is SLIDE3, whose height is 75.
		Assert.Equal(10, locations.Length);
		Assert.Equal(containerPosition.SLIDE3, locations[9].position);
		Assert.Equal(75f, locations[9].height);
	}

	[Fact]
	public void CapInitializeTakesIdNameAndGeometry()
	{
		Cap cap = NewCap();
		Assert.Equal(2, cap.ID);
		Assert.Equal("Cap 2", cap.Name);
		Assert.Equal(materialType.METAL, cap.MaterialType);
		Assert.Equal(3f, cap.Radius);
		Assert.Equal(40f, cap.PhysicalCoordinateX);
		Assert.Equal(10f, cap.PhysicalCoordinateY);

		// A non-cap position gives the name "Cap 0" but leaves the earlier place at X 40.
		cap.Initialize(containerPosition.SLIDE1);
		Assert.Equal("Cap 0", cap.Name);
		Assert.Equal(40f, cap.PhysicalCoordinateX);
	}

	[Fact]
	public void DishInitializeTakesNameAndGeometryOrThrows()
	{
		Dish dish = new Dish();
		dish.Initialize(containerPosition.SAMPLE3);
		Assert.Equal("PetriDish C", dish.Name);
		Assert.Equal(materialType.GLASS, dish.MaterialType);
		Assert.Equal(10f, dish.Depth);
		Assert.Equal(35f, dish.Width);
		Assert.Equal(105f, dish.PhysicalCoordinateX);
		// Unlike the cap, a dish given a cap position is expected to throw.
		Assert.Throws<IndexOutOfRangeException>(delegate { new Dish().Initialize(containerPosition.CAP1); });
	}

	[Fact]
	public void SlideInitializeTakesNameAndGeometry()
	{
		Slide slide = new Slide();
		slide.Initialize(containerPosition.SLIDE2);
		Assert.Equal("Slide B", slide.Name);
		Assert.Equal(materialType.GLASS, slide.MaterialType);
		Assert.Equal(25f, slide.Width);
		Assert.Equal(75f, slide.Height);
		Assert.Equal(50f, slide.PhysicalCoordinateX);
		Assert.Equal(110f, slide.PhysicalCoordinateY);
	}

	[Fact]
	public void UserAccessorsEditNameNotesAndWeight()
	{
		Cap cap = NewCap();
		// CapName and CapNotes are expected to read and write the same values as Name and
		// Annotation.
		cap.CapName = "mine";
		cap.CapNotes = "n";
		Assert.Equal("mine", cap.Name);
		Assert.Equal("n", cap.Annotation);
		// The weight starts as YES. CapWeightOn and WeightOn are two views of one flag: NO reads
		// back as false, and true reads back as YES.
		Assert.Equal(yesnoType.YES, cap.CapWeightOn);
		cap.CapWeightOn = yesnoType.NO;
		Assert.False(cap.WeightOn);
		cap.WeightOn = true;
		Assert.Equal(yesnoType.YES, cap.CapWeightOn);

		Dish dish = new Dish();
		dish.DishName = "d";
		dish.DishNotes = "dn";
		Slide slide = new Slide();
		slide.SlideName = "s";
		slide.SlideNotes = "sn";
		Assert.Equal("d dn s sn", dish.Name + " " + dish.Annotation + " " + slide.Name + " " + slide.Annotation);
	}

	[Fact]
	public void CapturedItemsAllCountAndAreStampedCopies()
	{
		Cap cap = NewCap();
		cap.currentLocationX = 5;
		cap.currentLocationY = 6;
		ArrayList items = new ArrayList();
		items.Add(Item(1, 100, 100, false, true));
		cap.UpdateItemsInContainer(items, false);
		((DrawItemInfo) items[0]).Captured = false;

		ArrayList got;
		cap.GetItemsInContainer(out got);
		DrawItemInfo d = (DrawItemInfo) got[0];
		Assert.True(d.Captured);
		// CapX and CapY hold the cap's current location at the time of recording, here (5, 6).
		Assert.Equal(5f, d.CapX);
		Assert.Equal(6f, d.CapY);
		// Editing a returned item must not change what the next call returns, so each call hands
		// out fresh copies.
		d.Captured = false;
		cap.GetItemsInContainer(out got);
		Assert.True(((DrawItemInfo) got[0]).Captured);
	}

	[Fact]
	public void CutCountsOnlyItemsInsideTheCircleAndOrsFlags()
	{
		Cap cap = NewCap();
		cap.currentLocationX = 40;
		cap.currentLocationY = 10;
		ArrayList items = new ArrayList();
		items.Add(Item(1, 39, 9, false, true));
		cap.UpdateItemsInContainer(items, false);

		items.Clear();
		items.Add(Item(1, 39, 9, true, false));
		items.Add(Item(2, 42, 9, true, false));
		cap.UpdateItemsInContainer(items, true);

		ArrayList got;
		cap.GetItemsInContainer(out got);
		// After a captured record and a cut record, only one item comes back, and it has both
		// flags set.
		Assert.Single(got);
		DrawItemInfo d = (DrawItemInfo) got[0];
		Assert.True(d.Cut);
		Assert.True(d.Captured);
		// 6·6 + 8·8 = 100, so a point exactly on the edge counts as inside. The last argument is
		// compared against the squared distance.
		Assert.True(Cap.PointInCircle(6, 8, 0, 0, 100));
		// With 8.01, the sum is about 100.16, which is over 100, so the point is outside.
		Assert.False(Cap.PointInCircle(6, 8.01f, 0, 0, 100));
	}

	[Fact]
	public void ResetKeepsGeometryAndDropsItems()
	{
		Cap cap = NewCap();
		cap.CapName = "x";
		cap.CapNotes = "y";
		ArrayList items = new ArrayList();
		items.Add(Item(1, 0, 0, false, true));
		cap.UpdateItemsInContainer(items, false);
		// Reset and Shutdown both report true. After a reset the items are gone, the notes are
		// empty, the name is rebuilt from the ID, and the radius read from the file stays.
		Assert.True(cap.Reset());
		Assert.True(cap.Shutdown());
		ArrayList got;
		cap.GetItemsInContainer(out got);
		Assert.Empty(got);
		Assert.Equal("Cap 2", cap.Name);
		Assert.Equal("", cap.Annotation);
		Assert.Equal(3f, cap.Radius);

		Slide slide = new Slide();
		slide.Initialize(containerPosition.SLIDE3);
		slide.SlideName = "z";
		// A slide reset also restores its position name, here "Slide C".
		slide.Reset();
		Assert.Equal("Slide C", slide.Name);
	}

	[Fact]
	public void CloneIsACopyWithItsOwnItems()
	{
		Cap cap = NewCap();
		ArrayList items = new ArrayList();
		items.Add(Item(1, 0, 0, false, true));
		cap.UpdateItemsInContainer(items, false);
		Cap copy = (Cap) cap.Clone();
		Assert.Equal("Cap 2", copy.Name);
		Assert.Equal(3f, copy.Radius);
		ArrayList got;
		copy.GetItemsInContainer(out got);
		Assert.Single(got);
		// Resetting the clone leaves the original with its single item, so the clone has its own
		// item list.
		copy.Reset();
		cap.GetItemsInContainer(out got);
		Assert.Single(got);

		Slide slide = new Slide();
		slide.Initialize(containerPosition.SLIDE1);
		Slide sc = (Slide) slide.Clone();
		Assert.NotSame(slide, sc);
		Assert.Equal("Slide A", sc.Name);
		Dish dish = new Dish();
		dish.Initialize(containerPosition.SAMPLE2);
		Assert.Equal("PetriDish B", ((Dish) dish.Clone()).Name);
	}

	[Fact]
	public void XmlSaveAndLoadKeepsNamesNotesAndWeight()
	{
		Cap cap = NewCap();
		cap.CapNotes = "notes";
		cap.WeightOn = false;
		// The Cap round trip through XmlSerializer must keep CapName, CapNotes and WeightOn.
		XmlSerializer xs = new XmlSerializer(typeof(Cap));
		StringWriter w = new StringWriter();
		xs.Serialize(w, cap);
		Cap back = (Cap) xs.Deserialize(new StringReader(w.ToString()));
		Assert.Equal("Cap 2", back.CapName);
		Assert.Equal("notes", back.CapNotes);
		Assert.False(back.WeightOn);

		Dish dish = new Dish();
		dish.Initialize(containerPosition.SAMPLE1);
		dish.DishNotes = "dn";
		xs = new XmlSerializer(typeof(Dish));
		w = new StringWriter();
		xs.Serialize(w, dish);
		Dish dback = (Dish) xs.Deserialize(new StringReader(w.ToString()));
		Assert.Equal("PetriDish A", dback.DishName);
		Assert.Equal("dn", dback.DishNotes);
	}
}
