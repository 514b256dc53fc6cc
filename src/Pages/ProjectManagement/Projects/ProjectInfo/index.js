$(function () {
    var $table = $('#ProjectInfoTable');
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/ProjectInfo/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/ProjectInfo/EditModal');

    function load() {
        $.get('/api/ics/project-management/projects/project-info', {
            sysNo: $('#SysNo').val(),
            name: $('#Filter_Name').val(),
            code: $('#Filter_Code').val(),
            maxResultCount: 1000
        }, function (result) {
            $table.find('tbody').empty().append(result.items.map(function (item) {
                var $edit = $('<button type="button" class="btn btn-outline-primary btn-sm"></button>')
                    .text($table.data('editText'))
                    .on('click', function () { editModal.open({ id: item.id }); });
                return $('<tr></tr>').append($('<td></td>').append($edit), $table.find('th[data-field]').map(function () {
                    return $('<td></td>').text(item[$(this).data('field')] || '')[0];
                }).get());
            }));
        });
    }

    $('#FilterForm').on('submit', function (e) {
        e.preventDefault();
        load();
    });
    $('#NewProjectInfoButton').on('click', function () {
        createModal.open({ sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
    load();
});
