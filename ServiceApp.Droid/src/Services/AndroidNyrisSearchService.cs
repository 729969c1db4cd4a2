/*
 * Holds search results in settable lists and narrows them by a score threshold. StartNyris only
 * starts NyrisActivity in a new task. OffersScores and CategoryScores must be filled through their
 * properties before either filter runs, because both filters dereference them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;
using Intent = Android.Content.Intent;
using ActivityFlags = Android.Content.ActivityFlags;
using ServiceApp.Droid.Activities;

namespace ServiceApp.Droid.Services
{
    public class AndroidNyrisSearchService : INyrisSearcherService
    {
        public IList<string> Offers { get; set; }
        public IList<string> Categories { get; set; }
        public IList<OffersScore> OffersScores { get; set; }
        public IList<CategoryScore> CategoryScores { get; set; }
        public bool IsFiltered { get; set; } = false;
        public string ImagePath { get; set; }

        public void StartNyris(bool cropping)
        {
            var intent = new Intent(Application.Context, typeof(NyrisActivity));
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        public void ScoreFilter(float percent)
        {
            // The percent is divided by 100 before comparing, so 75 keeps offers scoring at least
            // 0.75. The offers that pass are sorted highest first, and Offers is replaced with
            // their MatNo values.
            var list = OffersScores.Where(e => e.Score >= (percent / 100.0f)).OrderByDescending(e => e.Score).ToList();
            Offers = list.Select(e => e.MatNo).ToList();
        }

        public void ScoreCategory(float percent)
        {
            var list = CategoryScores.Where(e => e.Score >= (percent / 100.0f)).OrderByDescending(e => e.Score).ToList();
            // Uses the same threshold as ScoreFilter. After sorting, it drops any category whose
            // text contains the fixed marker string, ignoring case.
            Categories = list.Select(e => e.Category).Where(x => !x.Contains("keine Angabe", StringComparison.OrdinalIgnoreCase)).ToList();
        }
    }
}
