/*
 * Builds an application's activity timeline for the history tab from a DrabeTro. It adds a Started
 * event, Completed and Reviewed events when their dates are set, and one event per comment. The
 * events are sorted oldest first, and NewComment is prepared with the application's id. The tab
 * always reports NoData, so it never blocks ReadyToComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public class ApplicationHistoryTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 8;

        public override TabStatus ValidationStatus
        {
            get
            {
                return TabStatus.NoData;
            }
        }

        public List<ApplicationEventViewModel> Events { get; set; }
        public ApplicationCommentViewModel NewComment { get; set; }

        /// <summary>
        /// The parameterless form leaves an empty timeline and a blank NewComment.
        /// </summary>
        public ApplicationHistoryTabViewModel()
        {
            Events = new List<ApplicationEventViewModel>();
            NewComment = new ApplicationCommentViewModel();
        }

        public ApplicationHistoryTabViewModel(DrabeTro app)
        {
            Events = new List<ApplicationEventViewModel>();
            Events.Add(new ApplicationEventViewModel()
            {
                EventType = ApplicationHistoryEventType.Started,
                EventDateTime = app.Created,
                User = app.CreatedBy.RegistryUserName.ToString()
            });

            // The user for the Completed event comes from LastModifiedBy.
            if (app.CompleteDate != DateTime.MinValue)
            {
                Events.Add(new ApplicationEventViewModel()
                {
                    EventType = ApplicationHistoryEventType.Completed,
                    EventDateTime = app.CompleteDate,
                    User = app.LastModifiedBy.RegistryUserName.ToString()
                });
            }

            // A Reviewed event is added only when a review date is set and a reviewer is known.
            if ((app.DirectorReviewed > DateTime.MinValue) && (app.DirectorReviewedBy != null))
            {
                Events.Add(new ApplicationEventViewModel()
                {
                    EventType = ApplicationHistoryEventType.Reviewed,
                    EventDateTime = app.DirectorReviewed,
                    User = app.DirectorReviewedBy.RegistryUserName.ToString()
                });

            }


            AddComments(app.Comments);

            // OrderBy is stable, so events with equal timestamps keep the order they were added:
            // Started, Completed, Reviewed, then comments.
            Events = Events.OrderBy(e => e.EventDateTime).ToList();

            // PatientNameLast4 is left unset here; ApplicationBaseViewModel fills it after
            // building this tab.
            NewComment = new ApplicationCommentViewModel()
            {
                AppId = app.Id
            };
        }

        /// <summary>
        /// A null list adds nothing, and a comment with no CreatedBy gets a null User.
        /// </summary>
        private void AddComments(List<DrabeTroComment> list)
        {
            if (list != null)
            {
                foreach (var comment in list)
                {
                    var evt = new ApplicationEventViewModel();
                    evt.EventType = ApplicationHistoryEventType.Commented;
                    if (comment.CreatedBy != null)
                    {
                        evt.User = comment.CreatedBy.RegistryUserName.ToString();
                    }
                    evt.EventDateTime = comment.Created;
                    evt.Comment = comment.Comment;
                    Events.Add(evt);
                }
            }

        }

    }
}
