/*
 * Checks dragged pieces and their receiver. Pieces follow the pointer while held, and on release
 * they either ease back, are destroyed or keep their place. They are also held inside Boundaries
 * and can jump back to a saved position.
 */
using UnityEngine;
using Xunit;

public class DragTests
{
	class Reciever : RecieverBase
	{
	}

	/// <summary>
	/// The extra frame lets SavePositionOnInit record the starting place before the test moves the
	/// piece.
	/// </summary>
	static DragableValue Piece(Vector3 position)
	{
		DragableValue piece = Stage.Box<DragableValue>(position);
		piece.SavePositionOnInit = true;
		Engine.Frame();
		return piece;
	}

	[Fact]
	public void HeldPieceFollowsThePointerAndEasesBackToItsPlaceAfterRelease()
	{
		MainCameraPick pick = Stage.Camera<MainCameraPick>();
		DragableValue piece = Piece(new Vector3(20, 10, 0));
		piece.returnOnDragRelease = true;

		Stage.Point(piece.transform.position, true);
		Engine.Frame();
		// Moving the held pointer 100 pixels right and 50 up should make it a drag. The piece then
		// sits where the pick ray starts, in x and y.
		Engine.SetPointer(new Vector2(Screen.width / 2 + 100, Screen.height / 2 + 50), true);
		Engine.Frame();
		Assert.True(piece.isDragging);
		Assert.Equal(pick.ray.origin.x, piece.transform.position.x, 3);
		Assert.Equal(pick.ray.origin.y, piece.transform.position.y, 3);

		// Released at the corner with returnOnDragRelease set, the piece is expected to be back at
		// (20, 10) within 1.5 s.
		Engine.SetPointer(new Vector2(0, 0), false);
		Stage.Run(1.5f);
		Assert.False(piece.isDragging);
		Assert.Equal(20, piece.transform.position.x, 1);
		Assert.Equal(10, piece.transform.position.y, 1);
	}

	[Fact]
	public void PieceThatGoesOnReleaseIsGoneAfterIt()
	{
		Stage.Camera<MainCameraPick>();
		DragableValue piece = Piece(new Vector3(0, 0, 0));
		piece.destroyOnDragRelease = true;
		Stage.Point(piece.transform.position, true);
		Stage.Run(1);
		Assert.True(piece != null);
		Stage.Point(piece.transform.position, false);
		Stage.Run(0.5f);
		Assert.True(piece == null);
	}

	[Fact]
	public void BoundariesHoldThePieceInsideAndRestoreTakesItBackAtOnce()
	{
		Stage.Camera<MainCameraPick>();
		DragableValue piece = Stage.Box<DragableValue>(new Vector3(0, 0, 0));
		Boundaries boundaries = piece.gameObject.AddComponent<Boundaries>();
		piece.SavePositionOnInit = true;
		Engine.Frame();

		// The target at x = 400 lies past the right boundary. On every frame the piece must stay
		// at or inside it, and the violation flag is set.
		piece.AutoMoveToPosition = new Vector3(400, 0, 0);
		for (int frame = 0; frame < 50; frame++)
		{
			Engine.Frame();
			Assert.True(piece.transform.position.x <= boundaries.right);
		}
		Assert.True(boundaries.IsInViolationOfBoundary);
		piece.AutoMoveToPosition = new Vector3(50, 0, 0);
		Stage.Run(1);
		Assert.False(boundaries.IsInViolationOfBoundary);

		// RestorePosition(true) moves the piece to the saved place at once, with no easing, and
		// the piece stays there after the next frame.
		piece.RestorePosition(true);
		Assert.Equal(0, piece.transform.position.x);
		Engine.Frame();
		Assert.Equal(0, piece.transform.position.x);
	}

	[Fact]
	public void RecieverIsCorrectWhenItsValueIsTheCorrectContent()
	{
		Reciever reciever = new GameObject().AddComponent<Reciever>();
		reciever.CorrectContent = 3;
		reciever.ItemValue = 3;
		// IsCorrect holds only while ItemValue equals CorrectContent.
		Assert.True(reciever.IsCorrect);
		reciever.ItemValue = 4;
		Assert.False(reciever.IsCorrect);
	}
}
