// Stand-in for abp.ModalManager of the ABP MVC UI packages, which no registry here serves: opens a
// modal page, posts its form, closes on success and calls the onResult callbacks.
var abp = abp || {};

abp.ModalManager = function (options) {
    var viewUrl = typeof options === 'string' ? options : options.viewUrl;
    var callbacks = [];

    this.onResult = function (callback) {
        callbacks.push(callback);
    };

    this.open = function (args) {
        var url = viewUrl + '?' + $.param(args || {});
        $.get(url, function (html) {
            var $container = $('<div></div>').html(html).appendTo('body');
            var modal = new bootstrap.Modal($container.find('.modal')[0]);
            $container.find('.modal').on('hidden.bs.modal', function () {
                $container.remove();
            });
            $container.find('form').on('submit', function (e) {
                e.preventDefault();
                $.post(url, $(this).serialize()).done(function () {
                    modal.hide();
                    callbacks.forEach(function (callback) {
                        callback();
                    });
                }).fail(function (xhr) {
                    alert(xhr.status + ' ' + xhr.statusText);
                });
            });
            modal.show();
        });
    };
};
