# Stand-in for the feed hosts that Helper.GetFeedList names, which no longer answer: an HTTP proxy
# on 127.0.0.1:8080 that answers GET http://HOST/PATH with stubs/feeds/HOST/PATH, and 404 otherwise.
import functools, http.server, os, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        url = urllib.parse.urlsplit(path)
        return super().translate_path('/' + url.hostname + url.path)


feeds = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'feeds')
http.server.ThreadingHTTPServer(('127.0.0.1', 8080), functools.partial(Handler, directory=feeds)).serve_forever()
