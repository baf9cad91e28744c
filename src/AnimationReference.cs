/*
 * Holds recorded position and rotation curves for a reference motion and samples them at an
 * absolute time or at a fraction of the clip's length. newFormat selects between two layouts: the
 * older stores Euler angles and mirrors the X axis, the newer stores quaternion components
 * directly. Length comes from the last pos_x key and drives the normalized samplers.
 */
using UnityEngine;

namespace GalsaNia.Unity.AnimationSystem
{
    [System.Serializable]
    public class AnimationReference
    {
        public AnimationCurve pos_x = new AnimationCurve();
        public AnimationCurve pos_y = new AnimationCurve();
        public AnimationCurve pos_z = new AnimationCurve();
        public AnimationCurve rot_x = new AnimationCurve();
        public AnimationCurve rot_y = new AnimationCurve();
        public AnimationCurve rot_z = new AnimationCurve();
        public bool newFormat = false;
        public AnimationCurve qRot_x = new AnimationCurve();
        public AnimationCurve qRot_y = new AnimationCurve();
        public AnimationCurve qRot_z = new AnimationCurve();
        public AnimationCurve qRot_w = new AnimationCurve();
        private float _cachedLength = -1;

        public bool Exists { get { return pos_x.length > 0; } }

        public Vector3 GetReferencePosition(float t)
        {
            // Old-format data negates X, mirroring it left to right; new-format positions are used
            // as stored.
            if (newFormat)
                return new Vector3(this.pos_x.Evaluate(t), this.pos_y.Evaluate(t), this.pos_z.Evaluate(t));
            else
                return new Vector3(-this.pos_x.Evaluate(t), this.pos_y.Evaluate(t), this.pos_z.Evaluate(t));
        }

        public Quaternion GetReferenceRotation(float t)
        {
            // New format builds the quaternion from the four curve values as stored; old format
            // applies X, then negated Y, then negated Z.
            if (newFormat)
                return new Quaternion(
                    this.qRot_x.Evaluate(t)
                    , this.qRot_y.Evaluate(t)
                    , this.qRot_z.Evaluate(t)
                    , this.qRot_w.Evaluate(t)
                );
            else
                return
                    Quaternion.Euler(0, 0, -this.rot_z.Evaluate(t)) *
                    Quaternion.Euler(0, -this.rot_y.Evaluate(t), 0) *
                    Quaternion.Euler(this.rot_x.Evaluate(t), 0, 0);
        }

        public Vector3 GetNormalizedReferencePosition(float t)
        {
            // t is a fraction of Length: with Length 2 seconds, t 0.5 samples the curves at 1
            // second.
            return GetReferencePosition(Length * t);
        }

        public Quaternion GetNormalizedReferenceRotation(float t)
        {
            return GetReferenceRotation(Length * t);
        }

        /// <summary>
        /// Represents the duration of this particular animation
        /// reference in seconds.
        /// </summary>
        public float Length
        {
            get
            {
                // -1 marks the value as not yet computed; the result is cached on first read and
                // not refreshed after later curve edits. It is 0 when pos_x has no keys.
                if (_cachedLength == -1)
                    _cachedLength = this.pos_x.length > 0 ? this.pos_x.keys[this.pos_x.length - 1].time : 0;
                return _cachedLength;
            }
        }
    }
}
