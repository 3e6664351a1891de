/*
 * Checks two asset pieces directly, without a stage: Exploder's Hull2D.ChainHull2D on a fixed set
 * of points, and RootMotion's TriggerEventBroadcaster forwarding the trigger messages of its own
 * collider to a separate target object.
 */
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The pieces of the assets that src holds: Exploder's convex hull and RootMotion's trigger broadcaster.
/// </summary>
public class AssetTests : emptyScene
{
    [Fact]
    public void theHullRunsCounterclockwiseFromTheLowestPointAndClosesWithoutInnerOrEdgePoints()
    {
        // Of the six points, (1,1) lies inside the square and (1,0) lies on its bottom edge, so
        // neither appears in the hull.
        var points = new[] { new Vector2(1, 1), new Vector2(2, 2), new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 2), new Vector2(2, 0) };
        Vector2[] hull = Exploder.Utils.Hull2D.ChainHull2D(points);
        // The hull starts at (0,0), runs counterclockwise through (2,0), (2,2) and (0,2), and
        // repeats (0,0) to close.
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2), new Vector2(0, 0) }, hull);
        // points[0] started as (1,1), so reading (0,0) here shows that the input array is
        // reordered in place.
        Assert.Equal(new Vector2(0, 0), points[0]);
    }

    /// <summary>
    /// Keeps the trigger messages it receives.
    /// </summary>
    class listener : MonoBehaviour
    {
        /// <summary>
        /// Each message is appended, so the final text records both which messages arrived and in
        /// what order.
        /// </summary>
        public string heard = "";
        void OnTriggerEnter(Collider c) { heard += "enter " + c.name + ";"; }
        void OnTriggerExit(Collider c) { heard += "exit " + c.name + ";"; }
    }

    [Fact]
    public void theBroadcasterForwardsItsTriggersMessagesToItsTarget()
    {
        var zone = obj("zone");
        zone.add<BoxCollider>().isTrigger = true;
        var target = obj("target").add<listener>();
        zone.add<RootMotion.TriggerEventBroadcaster>().target = target.gameObject;
        var ball = obj("ball", null, 5, 0, 0);
        ball.add<SphereCollider>();
        // The kinematic Rigidbody is what lets the ball's collider raise trigger events as it is
        // moved by its transform.
        ball.add<Rigidbody>().isKinematic = true;
        run(0.1f);
        // The ball starts 5 units away, is placed in the zone, and is then taken back out, with
        // 0.1 s of running after each move.
        ball.transform.position = Vector3.zero;
        run(0.1f);
        ball.transform.position = new Vector3(5, 0, 0);
        run(0.1f);
        Assert.Equal("enter ball;exit ball;", target.heard);
    }
}
