/*
 * Drives UI tweens and helper components frame by frame through Run, checking transforms, sprites
 * and events at chosen times. Objects are set up before they wake, so each component starts from
 * the values given in Add; rest is the position or scale the tweens must return to.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class UiTests : Scene
	{
		static readonly Vector3 rest = new Vector3(2, 3, 1);

		[Fact]
		public void PopRepeatsFromRestScale()
		{
			// Delay 0.5 s, 1 s cycle, repeating: at rest at 0.4 s, popping at 0.6 s, at rest again
			// at 1.8 s and popping by 2.1 s. init(1) snaps to rest and waits about 1 s before the
			// next pop.
			TweenPop p = Add<TweenPop>("pop", c => { c.delay = 0.5f; c.oneTime = false; c.cycleTime = 1; c.transform.localScale = rest; });
			Run(0.4f);
			Assert.Equal(rest, p.transform.localScale);
			Run(0.2f);
			Assert.NotEqual(rest, p.transform.localScale);
			Run(1.2f);
			Assert.Equal(rest, p.transform.localScale);
			Run(0.3f);
			Assert.NotEqual(rest, p.transform.localScale);
			p.init(1);
			Assert.Equal(rest, p.transform.localScale);
			Run(0.9f);
			Assert.Equal(rest, p.transform.localScale);
			Run(0.2f);
			Assert.NotEqual(rest, p.transform.localScale);
		}

		[Fact]
		public void PositionFliesInFiringEvents()
		{
			List<string> fired = new List<string>();
			TweenPosition t = Add<TweenPosition>("fly", c => {
				c.delayTime = 0.2f;
				c.m_vec3From = new Vector3(0, -100);
				c.transform.localPosition = rest;
				c.m_eventStart.AddListener(() => fired.Add("start"));
				c.m_eventComplete.AddListener(() => fired.Add("complete"));
			});
			// On waking the object jumps to the from position, then flies back to where it was
			// placed.
			Assert.Equal(new Vector3(0, -100), t.transform.localPosition);
			Run(0.1f);
			Assert.Empty(fired);
			// start fires once the 0.2 s delay has passed, and complete within the next second,
			// ending exactly at rest.
			Run(0.2f);
			Assert.Equal(new[] { "start" }, fired);
			Run(1);
			Assert.Equal(new[] { "start", "complete" }, fired);
			Assert.Equal(rest, t.transform.localPosition);
		}

		[Fact]
		public void ShakePositionReturnsToRest()
		{
			TweenShakePosition s = Add<TweenShakePosition>("s", c => c.transform.localPosition = rest);
			// The shake is under way at 0.3 s and has settled exactly at rest by 0.6 s.
			Run(0.3f);
			Assert.NotEqual(rest, s.transform.localPosition);
			Run(0.3f);
			Assert.Equal(rest, s.transform.localPosition);
		}

		[Fact]
		public void ShakeRotationReturnsToRest()
		{
			Quaternion tilt = Quaternion.Euler(0, 0, 30);
			TweenShakeRotation s = Add<TweenShakeRotation>("s", c => c.transform.localRotation = tilt);
			Run(0.3f);
			Assert.NotEqual(tilt, s.transform.localRotation);
			Run(0.3f);
			Assert.Equal(tilt, s.transform.localRotation);
		}

		[Fact]
		public void ShakeScaleFiresAfterEachShake()
		{
			int shakes = 0;
			TweenShakeScale s = Add<TweenShakeScale>("s", c => { c.transform.localScale = rest; c.m_event.AddListener(() => shakes++); });
			// m_event fires once per finished shake: once after 2 s, twice after 6 s, with the
			// scale back at rest each time.
			Run(1);
			Assert.NotEqual(rest, s.transform.localScale);
			Run(1);
			Assert.Equal((1, rest), (shakes, s.transform.localScale));
			Run(4);
			Assert.Equal((2, rest), (shakes, s.transform.localScale));
		}

		[Fact]
		public void BufferPoolsObjects()
		{
			UIBufferHelper pool = Add<UIBufferHelper>("pool");
			Transform shelf = new GameObject("shelf").transform;
			GameObject key = new GameObject("key"), a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
			b.transform.parent = shelf;
			b.SetActive(false);
			// Pools are keyed by object; an unused key gives an empty list.
			Assert.Empty(UIBufferHelper.getListPoor(key));
			// a is moved under the pool and deactivated, b was already inactive and keeps its
			// parent, and null is ignored; c, with a 0.5 s delay, stays active until then and then
			// joins.
			pool.DestroyObject(a, key);
			pool.DestroyObject(b, key);
			pool.DestroyObject(null, key);
			pool.DestroyObject(c, key, 0.5f);
			Assert.Equal(new[] { a, b }, UIBufferHelper.getListPoor(key));
			Assert.Equal((false, pool.transform, shelf), (a.activeSelf, a.transform.parent, b.transform.parent));
			Run(0.4f);
			Assert.True(c.activeSelf);
			Run(0.2f);
			Assert.Equal(new[] { a, b, c }, UIBufferHelper.getListPoor(key));
			Assert.Equal((false, pool.transform), (c.activeSelf, c.transform.parent));
			// ShowChild toggles only the pooled objects under the pool's transform, so b on the
			// shelf stays hidden.
			pool.ShowChild(true);
			Assert.Equal((true, false, true), (a.activeSelf, b.activeSelf, c.activeSelf));
			pool.ShowChild(false);
			Assert.False(a.activeSelf || c.activeSelf);
		}

		[Fact]
		public void ImageSizeScalesImage()
		{
			Image im = Add<Image>("im", c => c.rectTransform.sizeDelta = new Vector2(50, 20));
			UIImageSize size = Add<UIImageSize>("size", c => c.m_vec2Scale = new Vector2(100, 40));
			// null is ignored; the scale is the wanted size over the image size, 100 / 50 and 40 /
			// 20, both 2.
			size.setScale(null);
			size.setScale(im);
			Assert.Equal(new Vector3(2, 2, 1), im.transform.localScale);
		}

		[Fact]
		public void LevelStarsFillExtraAndEmpty()
		{
			List<Image> stars = Enumerable.Range(0, 4).Select(i => Add<Image>("star" + i)).ToList();
			UILevelStar bar = Add<UILevelStar>("bar", c => {
				c.m_listBlood = stars;
				c.m_stringBlood = new Sprite { name = "full" };
				c.m_stringOther = new Sprite { name = "extra" };
				c.m_stringEmpty = new Sprite { name = "empty" };
			});
			string Shown() => string.Join(",", stars.Select(s => s.sprite.name));
			// init(1, 3) gives one full star, then two extra, then empty; 9 is clamped to 4 stars
			// and -2 to 0.
			bar.init(1, 3);
			Assert.Equal("full,extra,extra,empty", Shown());
			bar.init(9);
			Assert.Equal((4, "full,full,full,full"), (bar.GetBloodNumber(), Shown()));
			bar.init(-2);
			Assert.Equal((0, "empty,empty,empty,empty"), (bar.GetBloodNumber(), Shown()));
		}

		[Fact]
		public void MMButtonStandsAtItsPosition()
		{
			// On waking the button moves to m_vec3Positon whatever its placed position.
			UIMMButton b = Add<UIMMButton>("b", c => { c.m_vec3Positon = rest; c.transform.localPosition = Vector3.one; });
			Assert.Equal(rest, b.transform.localPosition);
		}

		[Fact]
		public void MaskRevealsAndHides()
		{
			// In auto mode the width waits 0.2 s, then grows from 1 to 200 over 0.5 s; disabling
			// snaps it back to 1, and init(false) shrinks it, part way at 0.1 s and back at 1 by
			// 0.6 s.
			UIMaskHide m = Add<UIMaskHide>("mask", c => { c.m_auto = true; c.m_delay = 0.2f; c.m_duration = 0.5f; c.m_final = 200; });
			RectTransform rt = (RectTransform)m.transform;
			Run(0.1f);
			Assert.Equal(1f, rt.sizeDelta.x);
			Run(0.7f);
			Assert.Equal(200f, rt.sizeDelta.x);
			m.gameObject.SetActive(false);
			Assert.Equal(1f, rt.sizeDelta.x);
			m.gameObject.SetActive(true);
			m.init(false);
			Run(0.1f);
			Assert.InRange(rt.sizeDelta.x, 2, 199);
			Run(0.5f);
			Assert.Equal(1f, rt.sizeDelta.x);
		}

		[Fact]
		public void MoveHelperFollowsTargetScaled()
		{
			GameObject target = new GameObject("target");
			UIMoveHelper h = Add<UIMoveHelper>("h", c => { c.m_objectTarget = target; c.m_Fspeed = 0.5f; c.transform.localPosition = rest; });
			target.transform.localPosition = new Vector3(10, -4);
			Engine.Frame(0.02f);
			// One frame after the target moves from the origin to (10, -4), the helper has moved
			// by half of that, (5, -2), matching m_Fspeed.
			Assert.Equal(rest + new Vector3(5, -2), h.transform.localPosition);
		}

		[Fact]
		public void NumberShowsDigitImages()
		{
			Transform row = new GameObject("row").transform;
			List<Image> digits = new List<Image> { Add<Image>("d0"), Add<Image>("d1") };
			digits.ForEach(d => d.transform.parent = row);
			UINumber n = Add<UINumber>("n", c => { c.m_listSprite = digits; c.m_stringName = "num_{0}"; c.m_anchor = new Vector2(0.5f, 0); });
			// Three digits and two images: the first image is cloned under the same parent;
			// sprites are named by the format, spaced 32 apart around the centre and set at y 24.
			n.init("120");
			Assert.Equal(new[] { "num_1", "num_2", "num_0" }, digits.Select(d => d.sprite.name));
			Assert.Equal(("d0(Clone)", row), (digits[2].name, digits[2].transform.parent));
			Assert.Equal(new[] { -32f, 0, 32 }, digits.Select(d => d.transform.localPosition.x));
			Assert.All(digits, d => Assert.Equal(24f, d.transform.localPosition.y));
			// A shorter number hides the extra images and centres the one digit at x 0.
			n.init("7");
			Assert.Equal(new[] { true, false, false }, digits.Select(d => d.gameObject.activeSelf));
			Assert.Equal(0f, digits[0].transform.localPosition.x);
		}
	}
}
