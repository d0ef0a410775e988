/*
 * Pins a UI rectangle (follower) to a point between its own starting screen position and the
 * center of another rectangle (followee), in the editor as well as in play. OnEnable saves the
 * follower's starting screen center, Update blends that point with the followee's center every
 * frame, and OnDisable moves the follower back to the saved point.
 */
using UnityEngine;


#pragma warning disable 109
/// <summary>
/// Стикует follower к followee
/// </summary>
[ExecuteInEditMode]
public class FollowGuiObject : MonoBehaviour {
    [Header("Anchors should be centered!")]
    public RectTransform followee = null;
    [Header("Anchors should be centered!")]
    public RectTransform follower = null;
    [Range(0, 1)]
    public float distanceToFollowee = 0;

    Vector2 followerBaseScrPosition;

    private void OnEnable() {
        if(follower != null)
            followerBaseScrPosition = getScreenPos( follower );
    }

    private void OnDisable() {
        if(follower != null) {
            Vector2 localPoint = Vector2.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle( follower.parent as RectTransform, followerBaseScrPosition, StartGame.Get.UICamera, out localPoint );
            follower.anchoredPosition = localPoint;
        }
    }

    private bool lastEnabled = false;
    Vector3[] corners = new Vector3[4];
    Vector2 getScreenPos(RectTransform rt) {
        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so averaging
        // indices 0 and 2 gives the rectangle's center whatever its pivot; the corners buffer is
        // shared by every call.
        rt.GetWorldCorners(corners);
        return RectTransformUtility.WorldToScreenPoint( StartGame.Get.UICamera, (corners[0] + corners[2]) / 2f);
    }

    void Update() {
        if(followee == null || follower == null)
            return;

        if(lastEnabled != this.enabled){
            if(this.enabled)
                OnEnable();
            else
                OnDisable();
        }
        lastEnabled = this.enabled;

        Vector2 followeeScrPosition = getScreenPos( followee );

        Vector2 followeeLocalPoint = Vector2.zero;
        Vector2 followerLocalPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle( follower.parent as RectTransform, followeeScrPosition, StartGame.Get.UICamera, out followeeLocalPoint );
        RectTransformUtility.ScreenPointToLocalPointInRectangle( follower.parent as RectTransform, followerBaseScrPosition, StartGame.Get.UICamera, out followerLocalPoint );

        // Linear blend by distanceToFollowee: 0 puts the follower on the followee's center, 1
        // leaves it at its base position, 0.25 puts it a quarter of the way from the followee
        // toward the base.
        follower.anchoredPosition = followeeLocalPoint * (1 - distanceToFollowee) + followerLocalPoint * distanceToFollowee;
    }
}
#pragma warning restore 109
