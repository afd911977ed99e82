/*
 * Reviews page model with separate Pending and Completed lists, each with its own paging.
 * AddPending and AddCompleted wrap each DrabeTro in a DirectorReviewListItemViewModel and append
 * it. The trail is Home, then Reviews with an empty URL.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.DirectorReviews
{
    public class DirectorReviewsViewModel : BaseViewModel
    {
        public List<DirectorReviewListItemViewModel> Pending { get; set; }
        public List<DirectorReviewListItemViewModel> Completed { get; set; }
        public Paging PendingPaging { get; set; }
        public Paging CompletedPaging { get; set; }

        public DirectorReviewsViewModel()
        {
            Pending = new List<DirectorReviewListItemViewModel>();
            Completed = new List<DirectorReviewListItemViewModel>();
            PendingPaging = new Paging();
            CompletedPaging = new Paging();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Home",
                Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index")
            });
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Reviews",
                Url = string.Format("")
            });            
        }

        /// <summary>
        /// A null list is ignored. Items are appended, so repeated calls accumulate rows.
        /// </summary>
        internal void AddPending(List<DrabeTro> list)
        {
            if (list != null)
            {
                foreach (DrabeTro item in list)
                {
                    Pending.Add(new DirectorReviewListItemViewModel(item));
                }
            }
        }

        /// <summary>
        /// Same as AddPending but fills Completed. The two lists never share rows through these
        /// methods.
        /// </summary>
        internal void AddCompleted(List<DrabeTro> list)
        {
            if (list != null)
            {
                foreach (DrabeTro item in list)
                {
                    Completed.Add(new DirectorReviewListItemViewModel(item));
                }
            }
        }
    }
}
