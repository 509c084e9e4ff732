/* Stand-in for the iOS share sheet that the game reaches through
   [DllImport("__Internal")] showSocialSharing: it prints the four fields it is given. */
#include <stdio.h>

struct SocialSharingStruct { const char *text, *url, *image, *subject; };

void showSocialSharing(struct SocialSharingStruct *conf)
{
    printf("[iOS] share sheet: text=%s url=%s image=%s subject=%s\n",
           conf->text, conf->url, conf->image, conf->subject);
    fflush(stdout);
}
